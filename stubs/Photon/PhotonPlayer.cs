// Stand-in for Photon Unity Networking (PUN classic 1.x) PhotonPlayer: a player in the room, with its name and custom properties.
using System.Collections.Generic;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public class PhotonPlayer
{
    int actorID = -1;
    string nameField = "";
    public readonly bool isLocal;

    public PhotonPlayer(bool isLocal, int actorID, string name)
    {
        this.isLocal = isLocal;
        this.actorID = actorID;
        nameField = name ?? "";
        customProperties = new Hashtable();
    }

    /// <summary>The actor number in the room (-1 for the local player outside a room).</summary>
    public int ID { get { return actorID; } }
    internal void SetID(int id) { actorID = id; }

    public string name
    {
        get { return nameField; }
        set
        {
            if (!isLocal)
            {
                UnityEngine.Debug.LogError("Error: Cannot change the name of a remote player!");
                return;
            }
            if (value == null || value == nameField) return;
            nameField = value;
            PhotonNetwork.SendLocalName(value);
        }
    }

    internal void SetNameFromServer(string n) { nameField = n ?? ""; }

    public Hashtable customProperties { get; internal set; }

    public Hashtable allProperties
    {
        get
        {
            Hashtable h = (Hashtable)customProperties.Clone();
            h[(byte)255] = nameField;
            return h;
        }
    }

    public bool isMasterClient { get { return PhotonNetwork.masterClient == this; } }

    public bool isInactive { get { return false; } }

    /// <summary>
    /// Merges into the local copy at once (string keys only; a null value removes the key) and sends the change,
    /// so the other players (and the player itself, when it is a remote one) get it too.
    /// </summary>
    public void SetCustomProperties(Hashtable propertiesToSet, Hashtable expectedValues = null, bool webForward = false)
    {
        if (propertiesToSet == null) return;
        Hashtable props = StringKeys(propertiesToSet);
        MergeInto(customProperties, props);
        if (actorID > 0 && PhotonNetwork.inRoom)
            PhotonNetwork.SendPlayerProps(actorID, props, null);
        PhotonNetwork.SendMonoMessage("OnPhotonPlayerPropertiesChanged", new object[] { this, props });
    }

    public static PhotonPlayer Find(int ID)
    {
        return PhotonNetwork.FindPlayer(ID);
    }

    public PhotonPlayer Get(int id) { return Find(id); }

    public override string ToString()
    {
        if (string.IsNullOrEmpty(nameField))
            return string.Format("#{0:00}{1}", actorID, isMasterClient ? "(master)" : "");
        return string.Format("'{0}'{1}", nameField, isMasterClient ? "(master)" : "");
    }

    internal static Hashtable StringKeys(Hashtable h)
    {
        var r = new Hashtable();
        foreach (KeyValuePair<object, object> kv in h)
            if (kv.Key is string) r[kv.Key] = kv.Value;
        return r;
    }

    internal static void MergeInto(Hashtable into, Hashtable props)
    {
        if (props == null) return;
        foreach (KeyValuePair<object, object> kv in props)
        {
            if (kv.Value == null) into.Remove(kv.Key);
            else into[kv.Key] = kv.Value;
        }
    }
}
