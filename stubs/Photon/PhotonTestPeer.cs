// Stand-in helper for tests (part of the Photon stand-in, not of PUN): a second player that talks to PhotonRelay directly, with no scene of its own.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

/// <summary>
/// Another player in the room for a test run in one process: it joins through the relay like a second game would,
/// and shows what that game would receive (RPCs, instantiations, streamed values). Every call returns once the relay
/// has handled it, so the local client gets the result on its next frame.
/// </summary>
public sealed class PhotonTestPeer : IDisposable
{
    public sealed class Rpc
    {
        public int ViewID, Sender;
        public string Method;
        public object[] Args;
        public override string ToString() { return Method + "(" + string.Join(", ", Array.ConvertAll(Args, a => a == null ? "null" : a.ToString())) + ") on view " + ViewID + " from #" + Sender; }
    }

    public sealed class Instantiation
    {
        public string Prefab;
        public Vector3 Position;
        public Quaternion Rotation;
        public int[] ViewIDs;
        public int Owner, InstantiationId;
    }

    readonly TcpClient tcp;
    readonly NetworkStream stream;
    readonly object sync = new object();
    readonly Queue<KeyValuePair<byte, object[]>> replies = new Queue<KeyValuePair<byte, object[]>>();
    int nextSub, port, relayId;
    long read;
    static readonly List<PhotonTestPeer> live = new List<PhotonTestPeer>();

    public string Name = "";
    public int ActorNr { get; private set; }
    public int MasterActor { get; private set; }
    public string RoomName { get; private set; }
    public readonly Hashtable RoomProperties = new Hashtable();
    public readonly Hashtable Properties = new Hashtable();
    public readonly Dictionary<int, string> PlayerNames = new Dictionary<int, string>();
    public readonly Dictionary<int, Hashtable> PlayerProperties = new Dictionary<int, Hashtable>();
    public readonly List<Rpc> Rpcs = new List<Rpc>();
    public readonly List<Instantiation> Instantiations = new List<Instantiation>();
    public readonly List<int> Destroyed = new List<int>();
    /// <summary>The last values streamed for each view (OnPhotonSerializeView of its owner).</summary>
    public readonly Dictionary<int, object[]> Streamed = new Dictionary<int, object[]>();
    public RoomInfo[] RoomList = new RoomInfo[0];

    public PhotonTestPeer() : this(PhotonNetwork.RelayHost, PhotonNetwork.RelayPort) { }

    public PhotonTestPeer(string host, int port)
    {
        tcp = new TcpClient();
        tcp.NoDelay = true;
        tcp.Connect(host, port);
        this.port = port;
        lock (live) live.Add(this);
        stream = tcp.GetStream();
        new Thread(ReadLoop) { IsBackground = true, Name = "PhotonTestPeer" }.Start();
    }

    public bool InRoom { get { return RoomName != null; } }

    public bool Connect(string gameVersion)
    {
        KeyValuePair<byte, object[]> r = Ask(PhotonWire.OpConnect, gameVersion ?? "", Name);
        if (r.Key == PhotonWire.Connected) relayId = (int)r.Value[0];
        return r.Key == PhotonWire.Connected;
    }

    public bool CreateRoom(string roomName, int maxPlayers = 0)
    {
        return Ask(PhotonWire.OpCreateRoom, roomName, maxPlayers, true, true, null, Properties, Name).Key == PhotonWire.Joined;
    }

    public bool JoinRoom(string roomName)
    {
        return Ask(PhotonWire.OpJoinRoom, roomName, Properties, Name).Key == PhotonWire.Joined;
    }

    public bool JoinRandomRoom()
    {
        return Ask(PhotonWire.OpJoinRandom, Properties, Name).Key == PhotonWire.Joined;
    }

    public void LeaveRoom()
    {
        Ask(PhotonWire.OpLeave);
    }

    /// <summary>Sets this peer's own player properties (null removes a key).</summary>
    public void SetCustomProperties(Hashtable props)
    {
        SetPlayerProperties(ActorNr, props);
    }

    /// <summary>Sets any player's properties, as PhotonPlayer.SetCustomProperties on a remote player does.</summary>
    public void SetPlayerProperties(int actor, Hashtable props)
    {
        lock (sync) Merge(actor == ActorNr ? Properties : PropsOf(actor), props);
        Tell(PhotonWire.OpSetPlayerProps, actor, props, null);
    }

    public void SetRoomProperties(Hashtable props)
    {
        lock (sync) Merge(RoomProperties, props);
        Tell(PhotonWire.OpSetRoomProps, props, null, null);
    }

    /// <summary>Instantiates a registered prefab on the other clients as this player's; returns the first view id.</summary>
    public int Instantiate(string prefabName, Vector3 position, Quaternion rotation)
    {
        GameObject prefab = Resources.Load(prefabName) as GameObject;
        int count = prefab != null ? Math.Max(1, prefab.GetComponentsInChildren<PhotonView>(true).Length) : 1;
        int[] ids = new int[count];
        // Sub ids come from a counter that starts at 1, never wraps and never checks whether an id
        // is in use. For actor 2 this gives 2*MAX_VIEW_IDS+1, then +2, and so on. PUN's allocator
        // wraps within the actor's range and skips ids still held by a view.
        for (int i = 0; i < count; i++) ids[i] = ActorNr * PhotonNetwork.MAX_VIEW_IDS + (++nextSub);
        Tell(PhotonWire.OpEvent, PhotonWire.ToOthers, 0, "inst:" + ids[0], new object[] { "i", prefabName, position, rotation, 0, ids, ids[0], ActorNr, null });
        return ids[0];
    }

    public void Destroy(int instantiationId)
    {
        Tell(PhotonWire.OpRemoveBuffered, (object)new[] { "inst:" + instantiationId, "rpc:" + instantiationId });
        Tell(PhotonWire.OpEvent, PhotonWire.ToOthers, 0, null, new object[] { "d", instantiationId });
    }

    /// <summary>Calls an RPC on the other clients' copies of that view (this peer has no objects to run it on itself).</summary>
    public void RPC(int viewID, string methodName, PhotonTargets target, params object[] args)
    {
        bool buffered = target == PhotonTargets.AllBuffered || target == PhotonTargets.OthersBuffered || target == PhotonTargets.AllBufferedViaServer;
        // The MasterClient target travels through the relay to the master actor even when this
        // peer is the master, so it then shows up in Rpcs; PUN runs it locally on the master. All,
        // AllViaServer and AllBufferedViaServer reach only the others.
        int to = target == PhotonTargets.MasterClient ? PhotonWire.ToMaster : PhotonWire.ToOthers;
        Tell(PhotonWire.OpEvent, to, 0, buffered ? "rpc:" + viewID : null, new object[] { "r", viewID, methodName, args ?? new object[0] });
    }

    public void RPC(int viewID, string methodName, int targetActor, params object[] args)
    {
        Tell(PhotonWire.OpEvent, PhotonWire.ToActor, targetActor, null, new object[] { "r", viewID, methodName, args ?? new object[0] });
    }

    /// <summary>Streams values for a view this peer owns, as its OnPhotonSerializeView would write them.</summary>
    public void Serialize(int viewID, params object[] values)
    {
        Tell(PhotonWire.OpEvent, PhotonWire.ToOthers, 0, null, new object[] { "s", new object[] { viewID, values } });
    }

    /// <summary>Returns once the relay has handled everything this peer sent.</summary>
    public void Sync()
    {
        Ask(PhotonWire.OpPing);
    }

    public void Dispose()
    {
        lock (live) live.Remove(this);
        try { tcp.Close(); } catch (Exception) { }
    }

    /// <summary>Waits until each peer has read all that a relay in this process sent it (the local client calls it after sending its frame).</summary>
    internal static void CatchUp()
    {
        PhotonTestPeer[] all;
        lock (live) all = live.ToArray();
        var sw = System.Diagnostics.Stopwatch.StartNew();
        foreach (PhotonTestPeer p in all)
            while (Interlocked.Read(ref p.read) < PhotonRelay.SentTo(p.port, p.relayId) && sw.ElapsedMilliseconds < 5000) Thread.Sleep(0);
    }

    void Tell(byte code, params object[] fields)
    {
        Write(code, fields);
        Sync();
    }

    KeyValuePair<byte, object[]> Ask(byte code, params object[] fields)
    {
        lock (sync) replies.Clear();
        Write(code, fields);
        lock (sync)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(5);
            while (replies.Count == 0)
            {
                TimeSpan left = until - DateTime.UtcNow;
                if (left <= TimeSpan.Zero) throw new TimeoutException("PhotonTestPeer: the relay did not answer");
                Monitor.Wait(sync, left);
            }
        }
        KeyValuePair<byte, object[]> reply;
        lock (sync) reply = replies.Dequeue();
        if (code != PhotonWire.OpPing) Sync();
        return reply;
    }

    void Write(byte code, object[] fields)
    {
        byte[] frame = PhotonWire.Frame(code, fields);
        stream.Write(frame, 0, frame.Length);
    }

    Hashtable PropsOf(int actor)
    {
        Hashtable h;
        if (!PlayerProperties.TryGetValue(actor, out h)) PlayerProperties[actor] = h = new Hashtable();
        return h;
    }

    static void Merge(Hashtable into, Hashtable props)
    {
        if (props == null) return;
        foreach (KeyValuePair<object, object> kv in props)
        {
            if (kv.Value == null) into.Remove(kv.Key);
            else into[kv.Key] = kv.Value;
        }
    }

    void ReadLoop()
    {
        try
        {
            byte code;
            object[] f;
            while (PhotonWire.Read(stream, out code, out f))
                lock (sync)
                {
                    Handle(code, f);
                    Interlocked.Increment(ref read);
                    if (PhotonWire.IsReply(code))
                    {
                        replies.Enqueue(new KeyValuePair<byte, object[]>(code, f));
                        Monitor.PulseAll(sync);
                    }
                }
        }
        catch (Exception) { }
    }

    void Handle(byte code, object[] f)
    {
        switch (code)
        {
            case PhotonWire.Joined:
                RoomName = (string)f[0];
                ActorNr = (int)f[1];
                MasterActor = (int)f[2];
                RoomProperties.Clear();
                Merge(RoomProperties, f[4] as Hashtable);
                PlayerNames.Clear();
                PlayerProperties.Clear();
                foreach (object o in (Array)f[3])
                {
                    object[] p = (object[])o;
                    PlayerNames[(int)p[0]] = (string)p[1];
                    if ((int)p[0] != ActorNr) Merge(PropsOf((int)p[0]), p[2] as Hashtable);
                }
                break;
            case PhotonWire.Left:
                RoomName = null;
                ActorNr = 0;
                break;
            case PhotonWire.RoomList:
                {
                    var list = new List<RoomInfo>();
                    foreach (object o in (Array)f[0])
                    {
                        object[] r = (object[])o;
                        list.Add(new RoomInfo { nameField = (string)r[0], playerCountField = (int)r[1], maxPlayersField = (int)r[2], openField = (bool)r[3] });
                    }
                    RoomList = list.ToArray();
                    break;
                }
            case PhotonWire.PlayerJoined:
                PlayerNames[(int)f[0]] = (string)f[1];
                Merge(PropsOf((int)f[0]), f[2] as Hashtable);
                break;
            case PhotonWire.PlayerLeft:
                PlayerNames.Remove((int)f[0]);
                PlayerProperties.Remove((int)f[0]);
                MasterActor = (int)f[1];
                break;
            case PhotonWire.PlayerProps:
                {
                    int actor = (int)f[0];
                    Merge(actor == ActorNr ? Properties : PropsOf(actor), f[1] as Hashtable);
                    if (f[2] != null) PlayerNames[actor] = (string)f[2];
                    break;
                }
            case PhotonWire.RoomProps:
                Merge(RoomProperties, f[0] as Hashtable);
                break;
            case PhotonWire.Event:
                {
                    object[] e = (object[])f[1];
                    switch ((string)e[0])
                    {
                        case "i":
                            Instantiations.Add(new Instantiation { Prefab = (string)e[1], Position = (Vector3)e[2], Rotation = (Quaternion)e[3], ViewIDs = (int[])e[5], InstantiationId = (int)e[6], Owner = (int)e[7] });
                            break;
                        case "d":
                            Destroyed.Add((int)e[1]);
                            break;
                        case "r":
                            Rpcs.Add(new Rpc { ViewID = (int)e[1], Method = (string)e[2], Args = (object[])e[3], Sender = (int)f[0] });
                            break;
                        case "s":
                            {
                                object[] list = (object[])e[1];
                                for (int i = 0; i + 1 < list.Length; i += 2) Streamed[(int)list[i]] = (object[])list[i + 1];
                                break;
                            }
                    }
                    break;
                }
        }
    }
}
