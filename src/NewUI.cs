using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds on-screen references only; Start and Update are empty.
/// </summary>
public class NewUI : MonoBehaviour
{
    public GameObject tpad;

    public GameObject pixelballBttn;

    public Image circ, blk, white, top, bttm, shotBlocker, throwBttn;


    public Text script, ballAmt;
    /// <summary>
    /// Assigned in the Inspector; nothing here sets it.
    /// </summary>
    public UltimateJoystick UJ;
    // Use this for initialization
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {

    }
}
