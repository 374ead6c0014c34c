// Stand-in for the Photon server (Photon Cloud's master and game servers): a small relay on this machine's loopback that keeps lobbies, rooms, players and their properties and passes events between the clients.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public sealed class PhotonRelay : IDisposable
{
    /// <summary>Runs a relay on 127.0.0.1:port until the process ends (what `play relay` does).</summary>
    public static void Run(int port)
    {
        PhotonRelay relay = Start(port);
        relay.verbose = true;
        Console.WriteLine("[relay] listening on 127.0.0.1:" + relay.Port);
        relay.acceptThread.Join();
    }

    /// <summary>Starts a relay in this process (port 0 picks a free one); Stop or Dispose ends it.</summary>
    public static PhotonRelay Start(int port)
    {
        var relay = new PhotonRelay();
        // The relay listens only on loopback and speaks TCP frames. The Photon Cloud is reached
        // over the network and by default over UDP, and it splits the work between a master server
        // and game servers, while here one connection does both.
        relay.listener = new TcpListener(IPAddress.Loopback, port);
        relay.listener.Start();
        relay.Port = ((IPEndPoint)relay.listener.LocalEndpoint).Port;
        relay.acceptThread = new Thread(relay.Accept) { IsBackground = true, Name = "PhotonRelay" };
        relay.acceptThread.Start();
        lock (running) running.Add(relay);
        return relay;
    }

    public int Port { get; private set; }

    public void Stop()
    {
        lock (running) running.Remove(this);
        stopped = true;
        try { listener.Stop(); } catch (Exception) { }
        lock (sync)
        {
            foreach (Peer p in new List<Peer>(peers)) p.Close();
            peers.Clear();
            rooms.Clear();
        }
    }

    public void Dispose() { Stop(); }

    // ---- in-process bookkeeping: lets a client in this process wait until it has read all that was sent to it ----
    static readonly List<PhotonRelay> running = new List<PhotonRelay>();

    /// <summary>Frames this process's relay on that port has written to the connection with that id (-1 when no such relay runs here).</summary>
    internal static long SentTo(int port, int peerId, bool handled = false)
    {
        lock (running)
            foreach (PhotonRelay r in running)
                if (r.Port == port)
                    lock (r.sync)
                        foreach (Peer p in r.peers)
                            if (p.Id == peerId) return handled ? p.Handled : Interlocked.Read(ref p.Sent);
        return -1;
    }

    // ---- state ----
    TcpListener listener;
    Thread acceptThread;
    volatile bool stopped;
    bool verbose;
    readonly object sync = new object();
    readonly List<Peer> peers = new List<Peer>();
    readonly Dictionary<string, RoomState> rooms = new Dictionary<string, RoomState>();
    int nextPeerId;

    sealed class Peer
    {
        public int Id;
        public TcpClient Client;
        public Stream Stream;
        public readonly object WriteLock = new object();
        public long Sent, Handled;
        public bool Connected;
        public string Version = "";
        public string Name = "";
        public Hashtable Props = new Hashtable();
        public RoomState Room;
        public int Actor;

        public void Send(byte code, params object[] fields)
        {
            byte[] frame = PhotonWire.Frame(code, fields);
            lock (WriteLock)
            {
                try
                {
                    Stream.Write(frame, 0, frame.Length);
                    Stream.Flush();
                    Interlocked.Increment(ref Sent);
                }
                catch (Exception) { }
            }
        }

        public void Close()
        {
            try { Client.Close(); } catch (Exception) { }
        }
    }

    sealed class RoomState
    {
        public string Name, Version;
        public int MaxPlayers;
        public bool Open = true, Visible = true;
        public Hashtable Props = new Hashtable();
        public readonly SortedDictionary<int, Peer> Actors = new SortedDictionary<int, Peer>();
        public int NextActor = 1;
        public int Master;
        public readonly List<Buffered> Buffer = new List<Buffered>();
    }

    sealed class Buffered
    {
        public int Actor;
        public string Key;
        public object[] Payload;
    }

    void Accept()
    {
        while (!stopped)
        {
            TcpClient c;
            try { c = listener.AcceptTcpClient(); }
            catch (Exception) { return; }
            c.NoDelay = true;
            var p = new Peer { Client = c, Stream = c.GetStream() };
            lock (sync)
            {
                p.Id = ++nextPeerId;
                peers.Add(p);
            }
            new Thread(() => Serve(p)) { IsBackground = true, Name = "PhotonRelay peer " + p.Id }.Start();
        }
    }

    void Serve(Peer p)
    {
        try
        {
            byte code;
            object[] f;
            while (!stopped && PhotonWire.Read(p.Stream, out code, out f))
                lock (sync) { Handle(p, code, f); p.Handled++; }
        }
        catch (Exception) { }
        lock (sync)
        {
            if (p.Room != null) LeaveRoom(p);
            peers.Remove(p);
        }
        p.Close();
    }

    void Handle(Peer p, byte code, object[] f)
    {
        switch (code)
        {
            case PhotonWire.OpConnect:
                p.Connected = true;
                p.Version = (string)f[0] ?? "";
                p.Name = (string)f[1] ?? "";
                p.Send(PhotonWire.Connected, p.Id);
                // The room list goes out as soon as a peer connects. SendRoomLists also resends it
                // to every connected peer of that version that is outside a room. The Photon
                // master server sends room lists only to clients that joined a lobby.
                p.Send(PhotonWire.RoomList, (object)RoomList(p.Version));
                break;

            case PhotonWire.OpCreateRoom:
                {
                    string name = (string)f[0];
                    if (string.IsNullOrEmpty(name)) name = Guid.NewGuid().ToString();
                    if (p.Room != null || rooms.ContainsKey(Key(p.Version, name)))
                    {
                        p.Send(PhotonWire.CreateFailed, 32766, "A game with the specified id already exist.");
                        break;
                    }
                    // Only the name, player limit, open and visible flags and room properties are
                    // kept. An option such as CleanupCacheOnLeave never reaches the relay, so it
                    // has no effect here.
                    var r = new RoomState { Name = name, Version = p.Version, MaxPlayers = (int)f[1], Open = (bool)f[2], Visible = (bool)f[3] };
                    Merge(r.Props, f[4] as Hashtable);
                    rooms[Key(p.Version, name)] = r;
                    Enter(p, r, (Hashtable)f[5], (string)f[6], true);
                    break;
                }

            case PhotonWire.OpJoinRoom:
                {
                    RoomState r;
                    rooms.TryGetValue(Key(p.Version, (string)f[0] ?? ""), out r);
                    if (r == null) p.Send(PhotonWire.JoinFailed, 32758, "Game does not exist");
                    else if (!r.Open) p.Send(PhotonWire.JoinFailed, 32764, "Game closed");
                    else if (r.MaxPlayers > 0 && r.Actors.Count >= r.MaxPlayers) p.Send(PhotonWire.JoinFailed, 32765, "Game full");
                    else if (p.Room != null) p.Send(PhotonWire.JoinFailed, -2, "Already in a room");
                    else Enter(p, r, (Hashtable)f[1], (string)f[2], false);
                    break;
                }

            case PhotonWire.OpJoinRandom:
                {
                    RoomState found = null;
                    // The first open, visible room of the same version with a free place wins, in
                    // dictionary order. There is no filter on expected room properties, unlike
                    // Photon's join-random, which can match them.
                    foreach (RoomState r in rooms.Values)
                        if (r.Version == p.Version && r.Open && r.Visible && (r.MaxPlayers == 0 || r.Actors.Count < r.MaxPlayers))
                        {
                            found = r;
                            break;
                        }
                    if (found == null || p.Room != null) p.Send(PhotonWire.JoinRandomFailed, 32760, "No match found");
                    else Enter(p, found, (Hashtable)f[0], (string)f[1], false);
                    break;
                }

            case PhotonWire.OpLeave:
                if (p.Room != null) LeaveRoom(p);
                p.Send(PhotonWire.Left);
                p.Send(PhotonWire.RoomList, (object)RoomList(p.Version));
                break;

            case PhotonWire.OpSetPlayerProps:
                {
                    Peer target = p;
                    int actor = (int)f[0];
                    if (p.Room != null && actor > 0 && !p.Room.Actors.TryGetValue(actor, out target)) break;
                    Hashtable props = f[1] as Hashtable;
                    string name = (string)f[2];
                    Merge(target.Props, props);
                    if (name != null) target.Name = name;
                    if (p.Room != null)
                        foreach (Peer o in p.Room.Actors.Values)
                            if (o != p) o.Send(PhotonWire.PlayerProps, target.Actor, props, name);
                    break;
                }

            case PhotonWire.OpSetRoomProps:
                {
                    RoomState r = p.Room;
                    if (r == null) break;
                    Hashtable props = f[0] as Hashtable;
                    Merge(r.Props, props);
                    if (f[1] != null) r.Open = (bool)f[1];
                    if (f[2] != null) r.Visible = (bool)f[2];
                    foreach (Peer o in r.Actors.Values)
                        if (o != p) o.Send(PhotonWire.RoomProps, props, f[1], f[2]);
                    SendRoomLists(r.Version);
                    break;
                }

            case PhotonWire.OpEvent:
                {
                    RoomState r = p.Room;
                    if (r == null) break;
                    int to = (int)f[0], actor = (int)f[1];
                    string key = (string)f[2];
                    object[] payload = (object[])f[3];
                    if (key != null) r.Buffer.Add(new Buffered { Actor = p.Actor, Key = key, Payload = payload });
                    foreach (Peer o in r.Actors.Values)
                    {
                        bool send = to == PhotonWire.ToAll
                            || (to == PhotonWire.ToOthers && o != p)
                            || (to == PhotonWire.ToMaster && o.Actor == r.Master)
                            || (to == PhotonWire.ToActor && o.Actor == actor);
                        if (send) o.Send(PhotonWire.Event, p.Actor, payload);
                    }
                    break;
                }

            case PhotonWire.OpPing:
                p.Send(PhotonWire.Pong);
                break;

            case PhotonWire.OpRemoveBuffered:
                {
                    RoomState r = p.Room;
                    if (r == null) break;
                    var keys = new HashSet<string>();
                    foreach (object k in (Array)f[0]) keys.Add((string)k);
                    r.Buffer.RemoveAll(b => keys.Contains(b.Key));
                    break;
                }
        }
    }

    void Log(string line)
    {
        if (verbose) Console.WriteLine("[relay] " + line);
    }

    static string Key(string version, string name) { return version + "\u0001" + name; }

    static void Merge(Hashtable into, Hashtable props)
    {
        if (props == null) return;
        foreach (KeyValuePair<object, object> kv in props)
        {
            if (kv.Value == null) into.Remove(kv.Key);
            else into[kv.Key] = kv.Value;
        }
    }

    void Enter(Peer p, RoomState r, Hashtable playerProps, string name, bool created)
    {
        p.Props = new Hashtable();
        Merge(p.Props, playerProps);
        if (name != null) p.Name = name;
        p.Room = r;
        p.Actor = r.NextActor++;
        if (r.Actors.Count == 0) r.Master = p.Actor;
        r.Actors[p.Actor] = p;

        var players = new List<object>();
        foreach (Peer o in r.Actors.Values) players.Add(new object[] { o.Actor, o.Name, o.Props });
        p.Send(PhotonWire.Joined, r.Name, p.Actor, r.Master, players.ToArray(), r.Props, r.MaxPlayers, r.Open, r.Visible, created);
        Log("'" + p.Name + "' " + (created ? "created" : "joined") + " room " + r.Name + " (version " + r.Version + ") as actor " + p.Actor + ", " + r.Actors.Count + " player(s)");
        foreach (Peer o in r.Actors.Values)
            if (o != p) o.Send(PhotonWire.PlayerJoined, p.Actor, p.Name, p.Props);
        foreach (Buffered b in r.Buffer)
            p.Send(PhotonWire.Event, b.Actor, b.Payload);
        SendRoomLists(r.Version);
    }

    void LeaveRoom(Peer p)
    {
        RoomState r = p.Room;
        p.Room = null;
        r.Actors.Remove(p.Actor);
        // A leaving actor's buffered events are always dropped, as if CleanupCacheOnLeave were
        // true, because rooms here do not keep that option.
        r.Buffer.RemoveAll(b => b.Actor == p.Actor);
        if (r.Actors.Count == 0)
            rooms.Remove(Key(r.Version, r.Name));
        else
        {
            if (r.Master == p.Actor)
                foreach (int a in r.Actors.Keys) { r.Master = a; break; }
            foreach (Peer o in r.Actors.Values) o.Send(PhotonWire.PlayerLeft, p.Actor, r.Master);
        }
        Log("'" + p.Name + "' left room " + r.Name + ", " + r.Actors.Count + " player(s) left" + (r.Actors.Count > 0 ? ", master is actor " + r.Master : ""));
        p.Actor = 0;
        SendRoomLists(r.Version);
    }

    object[] RoomList(string version)
    {
        var list = new List<object>();
        foreach (RoomState r in rooms.Values)
            if (r.Version == version && r.Visible)
                list.Add(new object[] { r.Name, r.Actors.Count, r.MaxPlayers, r.Open, r.Props });
        return list.ToArray();
    }

    void SendRoomLists(string version)
    {
        object[] list = RoomList(version);
        foreach (Peer o in peers)
            if (o.Connected && o.Room == null && o.Version == version) o.Send(PhotonWire.RoomList, (object)list);
    }
}
