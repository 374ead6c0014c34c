// Stand-in for the Asset Store "Ultimate Joystick" (UltimateJoystick component): reports the host's input.
using System.Collections.Generic;
using UnityEngine;

public class UltimateJoystick : MonoBehaviour
{
    /// <summary>The name GetPosition looks the joystick up by.</summary>
    public string joystickName = "";
    public RectTransform joystick;
    public RectTransform joystickBase;

    static readonly List<UltimateJoystick> joysticks = new List<UltimateJoystick>();
    static readonly Dictionary<string, Vector2> held = new Dictionary<string, Vector2>();

    /// <summary>Host side: the stick named so is held at this position (x and y in -1..1) until reset.</summary>
    public static void SetPosition(string joystickName, Vector2 position)
    {
        held[joystickName ?? ""] = position;
    }

    /// <summary>Host side: lets go of every stick.</summary>
    public static void ReleaseAll()
    {
        held.Clear();
    }

    /// <summary>
    /// The stick's position: zero while the joystick of that name is disabled or hidden; else the position
    /// the host set for that name, else the host's "Horizontal"/"Vertical" axes.
    /// </summary>
    public static Vector2 GetPosition(string joystickName)
    {
        UltimateJoystick j = Find(joystickName);
        if (j != null && !(j.enabled && j.gameObject.activeInHierarchy))
            return Vector2.zero;
        Vector2 v;
        if (held.TryGetValue(joystickName ?? "", out v))
            return v;
        return new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
    }

    public static float GetHorizontalAxis(string joystickName) { return GetPosition(joystickName).x; }
    public static float GetVerticalAxis(string joystickName) { return GetPosition(joystickName).y; }

    /// <summary>True while the stick is held away from its centre.</summary>
    public static bool GetJoystickState(string joystickName)
    {
        return GetPosition(joystickName) != Vector2.zero;
    }

    public Vector2 GetPosition() { return GetPosition(joystickName); }

    /// <summary>Lets go of the stick and puts its knob back in the centre.</summary>
    public void ResetJoystick()
    {
        held.Remove(joystickName ?? "");
        if (joystick != null)
            joystick.anchoredPosition = Vector2.zero;
    }

    /// <summary>Host.Reset: no stick is held.</summary>
    internal static void ResetHostState()
    {
        held.Clear();
        joysticks.Clear();
    }

    void Awake()
    {
        if (!joysticks.Contains(this))
            joysticks.Add(this);
    }

    void OnDestroy()
    {
        joysticks.Remove(this);
    }

    static UltimateJoystick Find(string joystickName)
    {
        for (int i = joysticks.Count - 1; i >= 0; i--)
        {
            if (joysticks[i] == null) { joysticks.RemoveAt(i); continue; }
            if (joysticks[i].joystickName == joystickName) return joysticks[i];
        }
        return null;
    }
}
