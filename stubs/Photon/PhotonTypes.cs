// Stand-in for Photon Unity Networking (PUN classic 1.x) small types: PhotonTargets, ClientState, PunRPC, ViewSynchronization, DisconnectCause, RoomOptions, TypedLobby, RoomInfo, Room, PhotonMessageInfo, PhotonStream.
using System;
using System.Collections.Generic;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public enum PhotonTargets { All, Others, MasterClient, AllBuffered, OthersBuffered, AllViaServer, AllBufferedViaServer }

public enum ClientState
{
    Uninitialized, PeerCreated, Queued, Authenticated, JoinedLobby, DisconnectingFromMasterserver, ConnectingToGameserver,
    ConnectedToGameserver, Joining, Joined, Leaving, DisconnectingFromGameserver, ConnectingToMasterserver,
    QueuedComingFromGameserver, Disconnecting, Disconnected, ConnectedToMaster, ConnectingToNameServer,
    ConnectedToNameServer, DisconnectingFromNameServer, Authenticating
}

public enum ViewSynchronization { Off, ReliableDeltaCompressed, Unreliable, UnreliableOnChange }

public enum DisconnectCause
{
    DisconnectByServerUserLimit = 1042, ExceptionOnConnect = 1023, DisconnectByServerTimeout = 1041,
    DisconnectByServerLogic = 1043, Exception = 1026, InvalidAuthentication = 32767, MaxCcuReached = 32757,
    InvalidRegion = 32756, SecurityExceptionOnConnect = 1022, DisconnectByClientTimeout = 1040,
    InternalReceiveException = 1039, AuthenticationTicketExpired = 32753
}

public enum LobbyType : byte { Default = 0, SqlLobby = 2, AsyncRandomLobby = 3 }

/// <summary>Marks a method that PhotonView.RPC may call.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

public class TypedLobby
{
    public string Name;
    public LobbyType Type;
    public static readonly TypedLobby Default = new TypedLobby();

    public TypedLobby() { Name = string.Empty; Type = LobbyType.Default; }
    public TypedLobby(string name, LobbyType type) { Name = name; Type = type; }
    public bool IsDefault { get { return string.IsNullOrEmpty(Name) && Type == LobbyType.Default; } }
}

public class RoomOptions
{
    bool isVisibleField = true;
    bool isOpenField = true;

    public bool IsVisible { get { return isVisibleField; } set { isVisibleField = value; } }
    public bool IsOpen { get { return isOpenField; } set { isOpenField = value; } }
    /// <summary>0 means no limit.</summary>
    public byte MaxPlayers;
    public bool CleanupCacheOnLeave = true;
    public Hashtable CustomRoomProperties;
    public string[] CustomRoomPropertiesForLobby = new string[0];

    [Obsolete("Use IsVisible")] public bool isVisible { get { return IsVisible; } set { IsVisible = value; } }
    [Obsolete("Use IsOpen")] public bool isOpen { get { return IsOpen; } set { IsOpen = value; } }
    [Obsolete("Use MaxPlayers")] public byte maxPlayers { get { return MaxPlayers; } set { MaxPlayers = value; } }
}

/// <summary>A room as listed in the lobby.</summary>
public class RoomInfo
{
    protected internal string nameField;
    protected internal int playerCountField;
    protected internal int maxPlayersField;
    protected internal bool openField = true;
    protected internal bool visibleField = true;
    protected internal Hashtable customPropertiesField = new Hashtable();

    public string name { get { return nameField; } }
    public int playerCount { get { return playerCountField; } }
    public int maxPlayers { get { return maxPlayersField; } }
    public bool open { get { return openField; } }
    public bool visible { get { return visibleField; } }
    public Hashtable customProperties { get { return customPropertiesField; } }
    public bool removedFromList { get; internal set; }

    public override string ToString()
    {
        return string.Format("Room: '{0}' {1},{2} {3}/{4} players.", nameField, visibleField ? "visible" : "hidden", openField ? "open" : "closed", playerCountField, maxPlayersField);
    }
}

/// <summary>The room this client is in (PhotonNetwork.room).</summary>
public class Room : RoomInfo
{
    internal Room(string name, int maxPlayers, bool open, bool visible)
    {
        nameField = name;
        maxPlayersField = maxPlayers;
        openField = open;
        visibleField = visible;
    }

    public new int playerCount { get { return PhotonNetwork.playerList.Length; } }

    public new bool open
    {
        get { return openField; }
        set
        {
            // Setting open on a Room that is not PhotonNetwork.room, or to its current value,
            // changes nothing here and logs nothing. PUN's Room logs a warning in the first case.
            if (this != PhotonNetwork.room || openField == value) return;
            openField = value;
            PhotonNetwork.SendRoomState(null, value, null);
        }
    }

    public new bool visible
    {
        get { return visibleField; }
        set
        {
            if (this != PhotonNetwork.room || visibleField == value) return;
            visibleField = value;
            PhotonNetwork.SendRoomState(null, null, value);
        }
    }

    /// <summary>
    /// maxPlayers is read-only in this stub. PUN's Room has a setter that sends the new limit to
    /// the server.
    /// </summary>
    public new int maxPlayers { get { return maxPlayersField; } }

    /// <summary>Merges into the local copy at once (a null value removes the key) and sends the change to the other players.</summary>
    public void SetCustomProperties(Hashtable propertiesToSet, Hashtable expectedValues = null, bool webForward = false)
    {
        // expectedValues and webForward are ignored, so there is no check-and-swap against the
        // server's values. PUN uses expectedValues to set properties only when the current ones
        // match.
        if (propertiesToSet == null) return;
        Hashtable props = PhotonPlayer.StringKeys(propertiesToSet);
        PhotonPlayer.MergeInto(customPropertiesField, props);
        // On a Room that is not the current one, only the local copy changes and the callback
        // still fires, but nothing is sent.
        if (this == PhotonNetwork.room)
            PhotonNetwork.SendRoomState(props, null, null);
        PhotonNetwork.SendMonoMessage("OnPhotonCustomRoomPropertiesChanged", props);
    }
}

/// <summary>What a receiver learns about an RPC, instantiation or serialization: who sent it and when.</summary>
public struct PhotonMessageInfo
{
    readonly int timeInt;
    public readonly PhotonPlayer sender;
    public readonly PhotonView photonView;

    public PhotonMessageInfo(PhotonPlayer player, int timestamp, PhotonView view)
    {
        sender = player;
        timeInt = timestamp;
        photonView = view;
    }

    public double timestamp { get { return (uint)timeInt / 1000.0; } }

    public override string ToString()
    {
        return string.Format("[PhotonMessageInfo: Sender='{1}' Senttime={0}]", timestamp, sender);
    }
}

/// <summary>The values one OnPhotonSerializeView writes (owner) or reads (the others), in order.</summary>
public class PhotonStream
{
    readonly bool write;
    readonly List<object> data;
    int currentItem;

    public PhotonStream(bool write, object[] incomingData)
    {
        this.write = write;
        data = incomingData == null ? new List<object>() : new List<object>(incomingData);
    }

    public bool isWriting { get { return write; } }
    public bool isReading { get { return !write; } }
    public int Count { get { return data.Count; } }

    public object ReceiveNext()
    {
        if (write)
        {
            UnityEngine.Debug.LogError("Error: you cannot read this stream that you are writing!");
            return null;
        }
        object obj = data[currentItem];
        currentItem++;
        return obj;
    }

    public object PeekNext()
    {
        if (write)
        {
            UnityEngine.Debug.LogError("Error: you cannot read this stream that you are writing!");
            return null;
        }
        return data[currentItem];
    }

    public void SendNext(object obj)
    {
        if (!write)
        {
            UnityEngine.Debug.LogError("Error: you cannot write/send to this stream that you are reading!");
            return;
        }
        data.Add(obj);
    }

    public object[] ToArray() { return data.ToArray(); }
}
