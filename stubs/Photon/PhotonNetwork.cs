// Stand-in for Photon Unity Networking (PUN classic 1.x) PhotonNetwork: the client of the Photon server, here of PhotonRelay over loopback.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public static class PhotonNetwork
{
    /// <summary>
    /// A fixed text, not a PUN release number.
    /// </summary>
    public const string versionPUN = "1.x (stand-in)";
    public const int MAX_VIEW_IDS = 1000;
    internal const string CurrentSceneProperty = "curScn";

    // ---- settings ----
    /// <summary>The relay's host: env PHOTON_HOST, default 127.0.0.1.</summary>
    public static string RelayHost = Environment.GetEnvironmentVariable("PHOTON_HOST") ?? "127.0.0.1";
    /// <summary>The relay's port: env PHOTON_PORT, default 5055.</summary>
    public static int RelayPort = ParseInt(Environment.GetEnvironmentVariable("PHOTON_PORT"), 5055);
    /// <summary>
    /// While connected to a relay in another process, frames run no faster than this many a second, so that game time
    /// and the other players' time pass alike (env PHOTON_FPS, default 60; 0 = no limit).
    /// </summary>
    public static float FramesPerSecond = ParseInt(Environment.GetEnvironmentVariable("PHOTON_FPS"), 60);

    public static bool autoJoinLobby = true;
    public static bool automaticallySyncScene;
    public static bool autoCleanUpPlayerObjects = true;
    /// <summary>
    /// Not read anywhere here. Queued operations leave once per frame, from Host.AfterFrame; PUN
    /// instead sends sendRate times a second.
    /// </summary>
    public static int sendRate = 20;
    public static int sendRateOnSerialize = 10;
    public static bool isMessageQueueRunning = true;
    public static string gameVersion { get; private set; }

    // ---- state ----
    static ClientState state = ClientState.PeerCreated;
    static bool initialConnect;
    static bool insideLobbyField;
    static PhotonPlayer localPlayer = new PhotonPlayer(true, -1, "");
    static Room currentRoom;
    static int masterId;
    static readonly SortedDictionary<int, PhotonPlayer> players = new SortedDictionary<int, PhotonPlayer>();
    static RoomInfo[] roomList = new RoomInfo[0];
    static readonly Dictionary<int, PhotonView> views = new Dictionary<int, PhotonView>();
    static readonly Dictionary<int, GameObject> instantiated = new Dictionary<int, GameObject>();
    static int lastViewSubId;
    static string loadingLevel;
    static int loadingTicks;
    static int ticks;

    // ---- connection ----
    static TcpClient tcp;
    static NetworkStream stream;
    static Thread reader;
    static int peerId;
    static long repliesRequested, received, framesSent;
    static long repliesArrived;
    static readonly ConcurrentQueue<KeyValuePair<byte, object[]>> inbox = new ConcurrentQueue<KeyValuePair<byte, object[]>>();
    static readonly List<KeyValuePair<string, object>> pendingCallbacks = new List<KeyValuePair<string, object>>();
    static readonly Stopwatch clock = Stopwatch.StartNew();
    static double lastTickTime;

    const byte Disconnected = 250;

    // ================= public API =================

    public static ClientState connectionStateDetailed { get { return state; } }

    public static bool connected
    {
        get
        {
            return !initialConnect && state != ClientState.PeerCreated && state != ClientState.Disconnected && state != ClientState.Disconnecting;
        }
    }

    public static bool connecting { get { return initialConnect; } }
    public static bool connectedAndReady { get { return connected && (state == ClientState.JoinedLobby || state == ClientState.ConnectedToMaster || state == ClientState.Joined); } }
    public static bool inRoom { get { return state == ClientState.Joined && currentRoom != null; } }
    public static bool insideLobby { get { return insideLobbyField; } }
    public static Room room { get { return inRoom ? currentRoom : null; } }
    public static PhotonPlayer player { get { return localPlayer; } }
    public static PhotonPlayer masterClient { get { return inRoom ? FindPlayer(masterId) : null; } }
    public static bool isMasterClient { get { return inRoom && masterId == localPlayer.ID; } }
    public static bool isNonMasterClientInRoom { get { return !isMasterClient && room != null; } }

    public static string playerName
    {
        get { return player.name; }
        set { player.name = value; }
    }

    public static PhotonPlayer[] playerList
    {
        get
        {
            var list = new List<PhotonPlayer>(players.Values);
            return list.ToArray();
        }
    }

    public static PhotonPlayer[] otherPlayers
    {
        get
        {
            var list = new List<PhotonPlayer>();
            foreach (PhotonPlayer p in players.Values) if (!p.isLocal) list.Add(p);
            return list.ToArray();
        }
    }

    /// <summary>
    /// Counts the players in the current room only, and 0 outside one, since players is cleared
    /// when leaving. PUN's countOfPlayers is the count for the whole application, reported by the
    /// master server.
    /// </summary>
    public static int countOfPlayers { get { return players.Count; } }
    /// <summary>
    /// Seconds on this process's stopwatch since PhotonNetwork was first used. PUN's time is the
    /// server's clock, shared by every client, so values from different clients cannot be compared
    /// here.
    /// </summary>
    public static double time { get { return clock.Elapsed.TotalSeconds; } }

    public static RoomInfo[] GetRoomList()
    {
        return (RoomInfo[])roomList.Clone();
    }

    /// <summary>Connects to the relay; OnConnectedToPhoton then OnJoinedLobby (or OnConnectedToMaster) arrive on a later frame.</summary>
    public static bool ConnectUsingSettings(string gameVersion)
    {
        if (tcp != null || (state != ClientState.PeerCreated && state != ClientState.Disconnected))
        {
            Debug.LogWarning("ConnectUsingSettings() failed. Can only connect while in state 'Disconnected'. Current state: " + state);
            return false;
        }
        PhotonNetwork.gameVersion = gameVersion;
        try
        {
            tcp = new TcpClient();
            tcp.NoDelay = true;
            // TcpClient.Connect blocks this frame until the relay accepts or refuses, whereas PUN
            // starts the connect and finishes it over later frames. A refusal still returns true
            // and reports OnFailedToConnectToPhoton on the next Tick.
            tcp.Connect(RelayHost, RelayPort);
            stream = tcp.GetStream();
        }
        catch (Exception e)
        {
            CloseSocket();
            state = ClientState.Disconnected;
            Debug.LogWarning("Photon: no relay at " + RelayHost + ":" + RelayPort + " (" + e.Message + "); start one with: dotnet run --project play -- relay");
            Later("OnFailedToConnectToPhoton", DisconnectCause.ExceptionOnConnect);
            return true;
        }
        received = 0;
        framesSent = 0;
        peerId = 0;
        repliesArrived = 0;
        repliesRequested = 0;
        KeyValuePair<byte, object[]> dropped;
        while (inbox.TryDequeue(out dropped)) { }
        NetworkStream s = stream;
        reader = new Thread(() => ReadLoop(s)) { IsBackground = true, Name = "Photon client" };
        reader.Start();
        state = ClientState.ConnectingToMasterserver;
        initialConnect = true;
        Send(PhotonWire.OpConnect, true, gameVersion ?? "", localPlayer.name);
        return true;
    }

    public static void Disconnect()
    {
        if (tcp == null) return;
        CloseSocket();
        ClearRoom(true);
        state = ClientState.Disconnected;
        initialConnect = false;
        insideLobbyField = false;
        Later("OnDisconnectedFromPhoton", null);
    }

    public static bool CreateRoom(string roomName)
    {
        return CreateRoom(roomName, new RoomOptions(), null);
    }

    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        if (!ReadyForOperations("CreateRoom")) return false;
        if (roomOptions == null) roomOptions = new RoomOptions();
        state = ClientState.Joining;
        // Only the name, MaxPlayers, IsOpen, IsVisible and CustomRoomProperties reach the relay,
        // plus the local player's properties and name. typedLobby and any other RoomOptions
        // settings are ignored here, whereas PUN passes them to the server.
        Send(PhotonWire.OpCreateRoom, true, roomName, (int)roomOptions.MaxPlayers, roomOptions.IsOpen, roomOptions.IsVisible,
            roomOptions.CustomRoomProperties, localPlayer.customProperties, localPlayer.name);
        return true;
    }

    public static bool JoinRoom(string roomName)
    {
        if (!ReadyForOperations("JoinRoom")) return false;
        if (string.IsNullOrEmpty(roomName))
        {
            Debug.LogError("JoinRoom failed. A roomname is required. If you don't know one, how will you join?");
            return false;
        }
        state = ClientState.Joining;
        Send(PhotonWire.OpJoinRoom, true, roomName, localPlayer.customProperties, localPlayer.name);
        return true;
    }

    public static bool JoinRandomRoom()
    {
        if (!ReadyForOperations("JoinRandomRoom")) return false;
        state = ClientState.Joining;
        Send(PhotonWire.OpJoinRandom, true, localPlayer.customProperties, localPlayer.name);
        return true;
    }

    /// <summary>Leaves the room; OnLeftRoom arrives on a later frame, after the network objects are cleaned up.
    /// The client then stays in the lobby but, unlike PUN, does not send OnJoinedLobby again.</summary>
    public static bool LeaveRoom()
    {
        if (currentRoom == null || tcp == null)
        {
            Debug.LogWarning("PhotonNetwork.room is null. You don't have to call LeaveRoom() when you're not in one. State: " + state);
            return false;
        }
        state = ClientState.Leaving;
        Send(PhotonWire.OpLeave, true);
        return true;
    }

    /// <summary>Loads a scene; with automaticallySyncScene the master's choice is kept in the room so the others follow.</summary>
    public static void LoadLevel(string levelName)
    {
        if (automaticallySyncScene && isMasterClient)
        {
            var h = new Hashtable();
            h[CurrentSceneProperty] = levelName;
            currentRoom.SetCustomProperties(h);
        }
        // Unlike PUN, this does not set isMessageQueueRunning to false. Instead Tick handles no
        // messages until this scene is active or until loadingTicks, starting from this 0, reaches
        // 5. So it holds back at most four frames and lets the queue run again on the fifth, even
        // if another scene is still active.
        loadingLevel = levelName;
        loadingTicks = 0;
        SceneManager.LoadScene(levelName);
    }

    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        return Instantiate(prefabName, position, rotation, group, null);
    }

    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group, object[] data)
    {
        if (!connected || !inRoom)
        {
            Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Client should be in a room. Current connectionStateDetailed: " + state);
            return null;
        }
        GameObject prefab = Resources.Load(prefabName) as GameObject;
        if (prefab == null)
        {
            Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Verify the Prefab is in a Resources folder (and not in a subfolder)");
            return null;
        }
        PhotonView[] prefabViews = prefab.GetComponentsInChildren<PhotonView>(true);
        if (prefabViews.Length == 0)
        {
            Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Prefab must have a PhotonView component.");
            return null;
        }
        int[] ids = new int[prefabViews.Length];
        for (int i = 0; i < ids.Length; i++) ids[i] = AllocateViewId(localPlayer.ID);
        int instId = ids[0];
        // The group goes out in the payload as element 4. Neither the DoInstantiate below nor the
        // receiving OnEvent reads it, so interest groups have no effect here, unlike PUN.
        object[] payload = { "i", prefabName, position, rotation, group, ids, instId, localPlayer.ID, data };
        SendEvent(PhotonWire.ToOthers, 0, "inst:" + instId, payload);
        return DoInstantiate(prefab, prefabName, position, rotation, ids, instId, localPlayer.ID, data, localPlayer);
    }

    public static GameObject InstantiateSceneObject(string prefabName, Vector3 position, Quaternion rotation, int group, object[] data)
    {
        if (!isMasterClient)
        {
            Debug.LogError("Failed to InstantiateSceneObject prefab: " + prefabName + ". Client is not the MasterClient in this room.");
            return null;
        }
        // This is a plain Instantiate owned by the master's actor ID, not a room-owned object as
        // in PUN. With autoCleanUpPlayerObjects, DestroyObjectsOf removes it when the master
        // leaves, and ClearRoom removes it when this client leaves.
        return Instantiate(prefabName, position, rotation, group, data);
    }

    public static void Destroy(PhotonView targetView)
    {
        if (targetView != null) Destroy(targetView.gameObject);
        else Debug.LogError("Destroy(targetPhotonView) failed, cause targetPhotonView is null.");
    }

    /// <summary>Destroys a networked object on every client (owner or master only); an object without a PhotonView is not touched.</summary>
    public static void Destroy(GameObject targetGo)
    {
        if (targetGo == null)
        {
            Debug.LogError("Failed to 'network-remove' GameObject because it's null.");
            return;
        }
        PhotonView[] vs = targetGo.GetComponentsInChildren<PhotonView>(true);
        if (vs.Length == 0)
        {
            Debug.LogError("Failed to 'network-remove' GameObject because has no PhotonView components: " + targetGo);
            return;
        }
        PhotonView v0 = vs[0];
        bool localOnly = !inRoom;
        if (!localOnly)
        {
            if (!v0.isMine)
            {
                Debug.LogError("Failed to 'network-remove' GameObject. Client is neither owner nor masterClient taking over for owner who left: " + v0);
                return;
            }
            if (v0.instantiationId < 1)
            {
                Debug.LogError("Failed to 'network-remove' GameObject because it is missing a valid InstantiationId on view: " + v0 + ". Not Destroying GameObject or PhotonViews!");
                return;
            }
            var keys = new List<string> { "inst:" + v0.instantiationId };
            foreach (PhotonView v in vs) keys.Add("rpc:" + v.viewID);
            Send(PhotonWire.OpRemoveBuffered, false, (object)keys.ToArray());
            SendEvent(PhotonWire.ToOthers, 0, null, new object[] { "d", v0.instantiationId });
        }
        RemoveObject(targetGo, v0.instantiationId);
    }

    // ================= RPC =================

    internal static void RPC(PhotonView view, string methodName, PhotonTargets target, object[] parameters)
    {
        if (!RpcAllowed(methodName)) return;
        if (parameters == null) parameters = new object[0];
        object[] payload = { "r", view.viewID, methodName, parameters };
        switch (target)
        {
            case PhotonTargets.All:
                SendEvent(PhotonWire.ToOthers, 0, null, payload);
                ExecuteRpc(view, methodName, parameters, localPlayer);
                break;
            case PhotonTargets.Others:
                SendEvent(PhotonWire.ToOthers, 0, null, payload);
                break;
            case PhotonTargets.AllBuffered:
                SendEvent(PhotonWire.ToOthers, 0, "rpc:" + view.viewID, payload);
                ExecuteRpc(view, methodName, parameters, localPlayer);
                break;
            case PhotonTargets.OthersBuffered:
                SendEvent(PhotonWire.ToOthers, 0, "rpc:" + view.viewID, payload);
                break;
            case PhotonTargets.MasterClient:
                if (isMasterClient) ExecuteRpc(view, methodName, parameters, localPlayer);
                else SendEvent(PhotonWire.ToMaster, 0, null, payload);
                break;
            case PhotonTargets.AllViaServer:
                SendEvent(PhotonWire.ToAll, 0, null, payload);
                break;
            case PhotonTargets.AllBufferedViaServer:
                SendEvent(PhotonWire.ToAll, 0, "rpc:" + view.viewID, payload);
                break;
        }
    }

    internal static void RPC(PhotonView view, string methodName, PhotonPlayer targetPlayer, object[] parameters)
    {
        if (!RpcAllowed(methodName)) return;
        if (targetPlayer == null)
        {
            Debug.LogError("RPC " + methodName + ": the target player is null.");
            return;
        }
        if (parameters == null) parameters = new object[0];
        if (targetPlayer.ID == localPlayer.ID)
            ExecuteRpc(view, methodName, parameters, localPlayer);
        else
            SendEvent(PhotonWire.ToActor, targetPlayer.ID, null, new object[] { "r", view.viewID, methodName, parameters });
    }

    static bool RpcAllowed(string methodName)
    {
        if (!connected)
        {
            Debug.LogError("Cannot send messages when not connected. Either connect to Photon OR use offline mode!");
            return false;
        }
        if (currentRoom == null)
        {
            Debug.LogWarning("RPCs can only be sent in rooms. Call of \"" + methodName + "\" gets executed locally only, if at all.");
            return false;
        }
        return true;
    }

    /// <summary>Calls every [PunRPC] method of that name whose parameters fit, on the components of the view's object; an IEnumerator one starts as a coroutine.</summary>
    internal static void ExecuteRpc(PhotonView view, string methodName, object[] args, PhotonPlayer sender)
    {
        if (view == null) return;
        bool found = false, nameFound = false;
        // The timestamp is this process's stopwatch in milliseconds cast to int. It is not the
        // shared server time that PUN puts in PhotonMessageInfo, so timestamps from two clients do
        // not line up.
        var info = new PhotonMessageInfo(sender, (int)(clock.ElapsedMilliseconds), view);
        foreach (UnityEngine.MonoBehaviour mb in view.GetComponents<UnityEngine.MonoBehaviour>())
        {
            if (mb == null) continue;
            foreach (MethodInfo mi in Methods(mb.GetType(), methodName))
            {
                if (!mi.IsDefined(typeof(PunRPC), true)) continue;
                nameFound = true;
                object[] callArgs = FitArguments(mi.GetParameters(), args, info);
                if (callArgs == null) continue;
                found = true;
                object result = Invoke(mi, mb, callArgs);
                if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
            }
        }
        if (!found)
        {
            var types = new List<string>();
            foreach (object a in args) types.Add(a == null ? "null" : a.GetType().Name);
            // A missing or unfitting [PunRPC] method is only logged as information here; PUN
            // reports it with Debug.LogError.
            Debug.Log("RPC " + methodName + " not found: PhotonView with ID " + view.viewID + " on " + view.gameObject.name + " has no method \"" + methodName + "\" marked with the [PunRPC] attribute"
                + (nameFound ? " that takes " + args.Length + " argument(s): " + string.Join(",", types) : "") + ".");
        }
    }

    static object[] FitArguments(ParameterInfo[] ps, object[] args, PhotonMessageInfo info)
    {
        int n = args.Length;
        bool withInfo = ps.Length == n + 1 && ps[n].ParameterType == typeof(PhotonMessageInfo);
        if (ps.Length != n && !withInfo) return null;
        for (int i = 0; i < n; i++)
        {
            Type pt = ps[i].ParameterType;
            object a = args[i];
            if (a == null ? pt.IsValueType : !pt.IsInstanceOfType(a)) return null;
        }
        if (!withInfo) return args;
        object[] r = new object[n + 1];
        Array.Copy(args, r, n);
        r[n] = info;
        return r;
    }

    // ================= callbacks by name =================

    /// <summary>Calls the method so named on every component of every active object, as PUN's SendMonoMessage does
    /// (any visibility; one taking the argument, else one taking none; an IEnumerator one starts as a coroutine).</summary>
    public static void SendMonoMessage(string methodName)
    {
        Dispatch(methodName, false, null);
    }

    public static void SendMonoMessage(string methodName, object parameter)
    {
        Dispatch(methodName, true, parameter);
    }

    static void Dispatch(string methodName, bool hasArg, object arg)
    {
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            if (go == null || !go.activeInHierarchy) continue;
            foreach (UnityEngine.MonoBehaviour mb in go.GetComponents<UnityEngine.MonoBehaviour>())
            {
                if (mb == null) continue;
                MethodInfo zero = null, one = null;
                foreach (MethodInfo mi in Methods(mb.GetType(), methodName))
                {
                    ParameterInfo[] ps = mi.GetParameters();
                    if (ps.Length == 0 && zero == null) zero = mi;
                    else if (ps.Length == 1 && hasArg && one == null && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) one = mi;
                }
                object result = null;
                if (one != null) result = Invoke(one, mb, new[] { arg });
                else if (zero != null) result = Invoke(zero, mb, new object[0]);
                else continue;
                if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
            }
        }
    }

    static readonly Dictionary<KeyValuePair<Type, string>, List<MethodInfo>> methodCache = new Dictionary<KeyValuePair<Type, string>, List<MethodInfo>>();

    static List<MethodInfo> Methods(Type type, string name)
    {
        var key = new KeyValuePair<Type, string>(type, name);
        List<MethodInfo> list;
        if (methodCache.TryGetValue(key, out list)) return list;
        list = new List<MethodInfo>();
        for (Type t = type; t != null && t != typeof(UnityEngine.MonoBehaviour); t = t.BaseType)
            foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (mi.Name == name && !mi.IsAbstract && list.TrueForAll(m => m.GetBaseDefinition() != mi.GetBaseDefinition()))
                    list.Add(mi);
        methodCache[key] = list;
        return list;
    }

    /// <summary>Calls one receiver; an exception it throws is reported (as Unity does for a message) and the others still run.</summary>
    static object Invoke(MethodInfo mi, object target, object[] args)
    {
        try
        {
            return mi.Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException ?? e);
            return null;
        }
    }

    static void Later(string method, object arg)
    {
        pendingCallbacks.Add(new KeyValuePair<string, object>(method, arg));
    }

    // ================= internals used by the other Photon types =================

    internal static PhotonPlayer FindPlayer(int id)
    {
        PhotonPlayer p;
        if (players.TryGetValue(id, out p)) return p;
        return id == localPlayer.ID && id > 0 ? localPlayer : null;
    }

    internal static PhotonView FindView(int viewID)
    {
        PhotonView v;
        if (views.TryGetValue(viewID, out v) && v != null) return v;
        return null;
    }

    internal static void RegisterView(PhotonView v)
    {
        if (v.viewID == 0) return;
        PhotonView other;
        if (views.TryGetValue(v.viewID, out other) && other != null && !ReferenceEquals(other, v))
            Debug.LogError("PhotonView ID duplicate found: " + v.viewID + ". New: " + v + " old: " + other + ". Maybe one wasn't destroyed on scene load?!");
        views[v.viewID] = v;
        v.registered = true;
    }

    internal static void UnregisterView(PhotonView v)
    {
        PhotonView cur;
        if (views.TryGetValue(v.viewID, out cur) && ReferenceEquals(cur, v)) views.Remove(v.viewID);
        v.registered = false;
    }

    /// <summary>A scene view left at id 0 gets one from its path in the hierarchy, so every client gives the same object the same id.</summary>
    internal static int SceneViewId(PhotonView v)
    {
        string path = v.gameObject.name;
        for (Transform t = v.transform.parent; t != null; t = t.parent) path = t.gameObject.name + "/" + path;
        uint h = 2166136261;
        foreach (char c in path) { h ^= c; h *= 16777619; }
        int id = 1 + (int)(h % (MAX_VIEW_IDS - 1));
        while (FindView(id) != null) id = id % (MAX_VIEW_IDS - 1) + 1;
        return id;
    }

    internal static void SendLocalName(string name)
    {
        if (inRoom) SendPlayerProps(localPlayer.ID, null, name);
    }

    internal static void SendPlayerProps(int actor, Hashtable props, string name)
    {
        if (tcp == null) return;
        Send(PhotonWire.OpSetPlayerProps, false, actor, props, name);
    }

    internal static void SendRoomState(Hashtable props, object open, object visible)
    {
        if (tcp == null || currentRoom == null) return;
        Send(PhotonWire.OpSetRoomProps, false, props, open, visible);
    }

    // ================= the network side =================

    static bool ReadyForOperations(string op)
    {
        if (tcp == null || initialConnect || (state != ClientState.JoinedLobby && state != ClientState.ConnectedToMaster))
        {
            Debug.LogError(op + " failed. Client is not on Master Server or not yet ready to call operations. Wait for callback: OnJoinedLobby or OnConnectedToMaster.");
            return false;
        }
        return true;
    }

    static void SendEvent(int to, int actor, string bufferKey, object[] payload)
    {
        if (tcp == null || currentRoom == null) return;
        Send(PhotonWire.OpEvent, false, to, actor, bufferKey, payload);
    }

    /// <summary>
    /// Operations wait in a queue and leave together once per frame, as PUN's PhotonHandler sends its queue after the
    /// scripts' Start and Update (so a PhotonNetwork.Instantiate and the properties set in the new object's Start reach
    /// the others together). One that expects a reply (connect, join, leave) goes at once, after those queued before it.
    /// </summary>
    static readonly List<byte[]> outgoing = new List<byte[]>();

    static void Send(byte code, bool expectsReply, params object[] fields)
    {
        if (stream == null) return;
        outgoing.Add(PhotonWire.Frame(code, fields));
        if (expectsReply && SendQueued()) repliesRequested++;
    }

    static bool SendQueued()
    {
        if (outgoing.Count == 0) return true;
        var all = new System.IO.MemoryStream();
        foreach (byte[] frame in outgoing) all.Write(frame, 0, frame.Length);
        framesSent += outgoing.Count;
        outgoing.Clear();
        try
        {
            if (stream == null) return false;
            stream.Write(all.GetBuffer(), 0, (int)all.Length);
            return true;
        }
        catch (Exception)
        {
            inbox.Enqueue(new KeyValuePair<byte, object[]>(Disconnected, new object[0]));
            return false;
        }
    }

    static void ReadLoop(NetworkStream s)
    {
        try
        {
            byte code;
            object[] f;
            while (PhotonWire.Read(s, out code, out f))
            {
                inbox.Enqueue(new KeyValuePair<byte, object[]>(code, f));
                if (PhotonWire.IsReply(code)) Interlocked.Increment(ref repliesArrived);
                Interlocked.Increment(ref received);
            }
        }
        catch (Exception) { }
        if (s == stream) inbox.Enqueue(new KeyValuePair<byte, object[]>(Disconnected, new object[0]));
    }

    static void CloseSocket()
    {
        SendQueued();
        NetworkStream s = stream;
        stream = null;
        try { if (tcp != null) tcp.Close(); } catch (Exception) { }
        // A relay in this process lets go of this client (and its room) before anything else connects.
        if (tcp != null && peerId > 0)
        {
            var sw = Stopwatch.StartNew();
            while (PhotonRelay.SentTo(RelayPort, peerId) >= 0 && sw.ElapsedMilliseconds < 2000) Thread.Sleep(1);
        }
        tcp = null;
        KeyValuePair<byte, object[]> dropped;
        while (inbox.TryDequeue(out dropped)) { }
    }

    /// <summary>Host.Reset: the client starts over as never connected.</summary>
    internal static void ResetHostState()
    {
        ResetClient();
    }

    /// <summary>Closes the connection and forgets rooms, players and views, as in a fresh process.</summary>
    public static void ResetClient()
    {
        CloseSocket();
        state = ClientState.PeerCreated;
        initialConnect = false;
        insideLobbyField = false;
        currentRoom = null;
        players.Clear();
        views.Clear();
        instantiated.Clear();
        roomList = new RoomInfo[0];
        pendingCallbacks.Clear();
        localPlayer = new PhotonPlayer(true, -1, "");
        masterId = 0;
        lastViewSubId = 0;
        loadingLevel = null;
        automaticallySyncScene = false;
        autoJoinLobby = true;
        isMessageQueueRunning = true;
        gameVersion = null;
    }

    static PhotonNetwork()
    {
        Host.BeforeFrame += Tick;
        Host.AfterFrame += () => { SendQueued(); WaitForPeers(); };
    }

    /// <summary>At the start of every frame (PUN's PhotonHandler): callbacks due, messages from the relay, then the owner's OnPhotonSerializeView.</summary>
    internal static void Tick()
    {
        ticks++;
        if (pendingCallbacks.Count > 0)
        {
            var due = new List<KeyValuePair<string, object>>(pendingCallbacks);
            pendingCallbacks.Clear();
            foreach (var c in due) Dispatch(c.Key, c.Value != null, c.Value);
        }
        if (tcp == null) return;

        if (loadingLevel != null)
        {
            // The network waits while the level loads (as PUN pauses its message queue), at most a few frames.
            if (SceneManager.GetActiveScene().name != loadingLevel && ++loadingTicks < 5) return;
            loadingLevel = null;
        }
        if (!isMessageQueueRunning) return;

        WaitForRelay();
        int n = inbox.Count;
        for (int i = 0; i < n && tcp != null && loadingLevel == null && isMessageQueueRunning; i++)
        {
            KeyValuePair<byte, object[]> m;
            if (!inbox.TryDequeue(out m)) break;
            try { Handle(m.Key, m.Value); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // sendRateOnSerialize is counted in frames, as if 60 ran each second, where PUN measures
        // it in real time. The default of 10 gives every = 6, so own views are written every sixth
        // frame, and any rate above 60 gives 1. Nothing is written while this client is alone in
        // the room.
        int every = Math.Max(1, 60 / Math.Max(1, sendRateOnSerialize));
        if (ticks % every == 0 && inRoom && players.Count > 1) SerializeOwnViews();

        Pace();
    }

    /// <summary>Waits for the replies to operations sent before this frame (and, with the relay in this process, for all it sent), so a run goes the same way every time.</summary>
    static void WaitForRelay()
    {
        // PUN never blocks on the network, but here the main thread sleeps until the awaited
        // replies and relayed frames are in. Both loops share one stopwatch, so this waits up to
        // 5000 ms in all, and WaitForPeers after the frame can add the same again.
        long want = repliesRequested;
        var sw = Stopwatch.StartNew();
        while (Interlocked.Read(ref repliesArrived) < want && sw.ElapsedMilliseconds < 5000 && tcp != null) Thread.Sleep(0);
        long sent = PhotonRelay.SentTo(RelayPort, peerId);
        if (sent >= 0)
            while (Interlocked.Read(ref received) < sent && sw.ElapsedMilliseconds < 5000 && tcp != null) Thread.Sleep(0);
    }

    /// <summary>With the relay in this process: waits until it has handled all this client sent and the test peers have read what it passed on.</summary>
    static void WaitForPeers()
    {
        var sw = Stopwatch.StartNew();
        while (tcp != null && PhotonRelay.SentTo(RelayPort, peerId, true) >= 0 && PhotonRelay.SentTo(RelayPort, peerId, true) < framesSent && sw.ElapsedMilliseconds < 5000) Thread.Sleep(0);
        PhotonTestPeer.CatchUp();
    }

    static void Pace()
    {
        if (FramesPerSecond <= 0 || PhotonRelay.SentTo(RelayPort, peerId) >= 0) return;
        double step = 1.0 / FramesPerSecond, now = clock.Elapsed.TotalSeconds, target = lastTickTime + step;
        if (target > now)
        {
            Thread.Sleep(TimeSpan.FromSeconds(Math.Min(target - now, step)));
            lastTickTime = target;
        }
        else lastTickTime = now;
    }

    static void Handle(byte code, object[] f)
    {
        switch (code)
        {
            case PhotonWire.Connected:
                peerId = (int)f[0];
                initialConnect = false;
                SendMonoMessage("OnConnectedToPhoton");
                if (autoJoinLobby)
                {
                    state = ClientState.JoinedLobby;
                    insideLobbyField = true;
                    SendMonoMessage("OnJoinedLobby");
                }
                else
                {
                    state = ClientState.ConnectedToMaster;
                    SendMonoMessage("OnConnectedToMaster");
                }
                break;

            case PhotonWire.RoomList:
                {
                    var list = new List<RoomInfo>();
                    foreach (object o in (Array)f[0])
                    {
                        object[] r = (object[])o;
                        var info = new RoomInfo { nameField = (string)r[0], playerCountField = (int)r[1], maxPlayersField = (int)r[2], openField = (bool)r[3] };
                        PhotonPlayer.MergeInto(info.customPropertiesField, r[4] as Hashtable);
                        list.Add(info);
                    }
                    roomList = list.ToArray();
                    if (insideLobbyField) SendMonoMessage("OnReceivedRoomListUpdate");
                    break;
                }

            case PhotonWire.Joined:
                {
                    currentRoom = new Room((string)f[0], (int)f[5], (bool)f[6], (bool)f[7]);
                    PhotonPlayer.MergeInto(currentRoom.customPropertiesField, f[4] as Hashtable);
                    localPlayer.SetID((int)f[1]);
                    masterId = (int)f[2];
                    players.Clear();
                    foreach (object o in (Array)f[3])
                    {
                        object[] p = (object[])o;
                        int id = (int)p[0];
                        PhotonPlayer pl = id == localPlayer.ID ? localPlayer : new PhotonPlayer(false, id, (string)p[1]);
                        if (!pl.isLocal) PhotonPlayer.MergeInto(pl.customProperties, p[2] as Hashtable);
                        players[id] = pl;
                    }
                    state = ClientState.Joined;
                    insideLobbyField = false;
                    if ((bool)f[8]) SendMonoMessage("OnCreatedRoom");
                    SendMonoMessage("OnJoinedRoom");
                    LoadLevelIfSynced();
                    break;
                }

            case PhotonWire.CreateFailed:
                BackInLobby();
                SendMonoMessage("OnPhotonCreateRoomFailed", new object[] { f[0], f[1] });
                break;

            case PhotonWire.JoinFailed:
                BackInLobby();
                SendMonoMessage("OnPhotonJoinRoomFailed", new object[] { f[0], f[1] });
                break;

            case PhotonWire.JoinRandomFailed:
                BackInLobby();
                SendMonoMessage("OnPhotonRandomJoinFailed", new object[] { f[0], f[1] });
                break;

            case PhotonWire.Left:
                ClearRoom(false);
                BackInLobby();
                SendMonoMessage("OnLeftRoom");
                break;

            case PhotonWire.PlayerJoined:
                {
                    if (currentRoom == null) break;
                    var pl = new PhotonPlayer(false, (int)f[0], (string)f[1]);
                    PhotonPlayer.MergeInto(pl.customProperties, f[2] as Hashtable);
                    players[pl.ID] = pl;
                    SendMonoMessage("OnPhotonPlayerConnected", pl);
                    break;
                }

            case PhotonWire.PlayerLeft:
                {
                    if (currentRoom == null) break;
                    int id = (int)f[0], newMaster = (int)f[1];
                    PhotonPlayer pl = FindPlayer(id);
                    if (autoCleanUpPlayerObjects) DestroyObjectsOf(id);
                    players.Remove(id);
                    bool switched = newMaster != masterId;
                    masterId = newMaster;
                    if (pl != null) SendMonoMessage("OnPhotonPlayerDisconnected", pl);
                    if (switched) SendMonoMessage("OnMasterClientSwitched", FindPlayer(newMaster));
                    break;
                }

            case PhotonWire.PlayerProps:
                {
                    PhotonPlayer pl = FindPlayer((int)f[0]);
                    if (pl == null) break;
                    Hashtable props = f[1] as Hashtable;
                    PhotonPlayer.MergeInto(pl.customProperties, props);
                    if (f[2] != null) pl.SetNameFromServer((string)f[2]);
                    SendMonoMessage("OnPhotonPlayerPropertiesChanged", new object[] { pl, props ?? new Hashtable() });
                    break;
                }

            case PhotonWire.RoomProps:
                {
                    if (currentRoom == null) break;
                    Hashtable props = f[0] as Hashtable;
                    PhotonPlayer.MergeInto(currentRoom.customPropertiesField, props);
                    if (f[1] != null) currentRoom.openField = (bool)f[1];
                    if (f[2] != null) currentRoom.visibleField = (bool)f[2];
                    if (props != null)
                    {
                        SendMonoMessage("OnPhotonCustomRoomPropertiesChanged", props);
                        if (props.ContainsKey(CurrentSceneProperty)) LoadLevelIfSynced();
                    }
                    break;
                }

            case PhotonWire.Event:
                OnEvent(FindPlayer((int)f[0]), (object[])f[1]);
                break;

            case Disconnected:
                if (tcp == null) break;
                CloseSocket();
                ClearRoom(true);
                state = ClientState.Disconnected;
                initialConnect = false;
                insideLobbyField = false;
                Debug.LogWarning("Photon: the connection to the relay was lost.");
                // The cause is always DisconnectByServerLogic here, whether the read loop ended, a
                // write threw, or the relay closed the socket. PUN reports the cause it detected.
                SendMonoMessage("OnConnectionFail", DisconnectCause.DisconnectByServerLogic);
                SendMonoMessage("OnDisconnectedFromPhoton");
                break;
        }
    }

    static void BackInLobby()
    {
        state = autoJoinLobby ? ClientState.JoinedLobby : ClientState.ConnectedToMaster;
        insideLobbyField = autoJoinLobby;
    }

    static void LoadLevelIfSynced()
    {
        if (!automaticallySyncScene || isMasterClient || currentRoom == null) return;
        string level = currentRoom.customProperties[CurrentSceneProperty] as string;
        if (level != null && level != SceneManager.GetActiveScene().name)
        {
            loadingLevel = level;
            loadingTicks = 0;
            SceneManager.LoadScene(level);
        }
    }

    static void OnEvent(PhotonPlayer sender, object[] e)
    {
        switch ((string)e[0])
        {
            case "i":
                {
                    string prefabName = (string)e[1];
                    GameObject prefab = Resources.Load(prefabName) as GameObject;
                    if (prefab == null)
                    {
                        Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Verify the Prefab is in a Resources folder (and not in a subfolder)");
                        break;
                    }
                    int[] ids = (int[])e[5];
                    int creator = (int)e[7];
                    DoInstantiate(prefab, prefabName, (Vector3)e[2], (Quaternion)e[3], ids, (int)e[6], creator, (object[])e[8], sender ?? FindPlayer(creator));
                    break;
                }
            case "d":
                {
                    GameObject go;
                    if (instantiated.TryGetValue((int)e[1], out go)) RemoveObject(go, (int)e[1]);
                    break;
                }
            case "r":
                {
                    PhotonView v = FindView((int)e[1]);
                    string method = (string)e[2];
                    if (v == null)
                    {
                        Debug.LogWarning("Received RPC \"" + method + "\" for viewID " + e[1] + " but this PhotonView does not exist!");
                        break;
                    }
                    ExecuteRpc(v, method, Resolve((object[])e[3]), sender);
                    break;
                }
            case "s":
                {
                    object[] list = (object[])e[1];
                    for (int i = 0; i + 1 < list.Length; i += 2)
                    {
                        PhotonView v = FindView((int)list[i]);
                        if (v == null || v.isMine) continue;
                        var streamIn = new PhotonStream(false, Resolve((object[])list[i + 1]));
                        var info = new PhotonMessageInfo(sender, (int)clock.ElapsedMilliseconds, v);
                        foreach (Component c in Observed(v)) CallSerialize(c, streamIn, info);
                    }
                    break;
                }
        }
    }

    static object[] Resolve(object[] args)
    {
        for (int i = 0; i < args.Length; i++)
            if (args[i] is PhotonWire.PlayerRef) args[i] = FindPlayer(((PhotonWire.PlayerRef)args[i]).ID);
        return args;
    }

    static GameObject DoInstantiate(GameObject prefab, string prefabName, Vector3 position, Quaternion rotation, int[] ids, int instId, int creator, object[] data, PhotonPlayer sender)
    {
        PhotonView[] pv = prefab.GetComponentsInChildren<PhotonView>(true);
        if (pv.Length != ids.Length)
        {
            Debug.LogError("Error in Instantiation! The resource's PhotonView count is not the same as in incoming data.");
            return null;
        }
        var saved = new int[pv.Length * 3];
        var savedData = new object[pv.Length][];
        for (int i = 0; i < pv.Length; i++)
        {
            saved[i * 3] = pv[i].viewIdField; saved[i * 3 + 1] = pv[i].ownerId; saved[i * 3 + 2] = pv[i].instantiationId;
            savedData[i] = pv[i].instantiationDataField;
            pv[i].viewIdField = ids[i]; pv[i].ownerId = creator; pv[i].instantiationId = instId; pv[i].instantiationDataField = data;
        }
        GameObject go;
        try
        {
            go = UnityEngine.Object.Instantiate(prefab, position, rotation);
        }
        finally
        {
            for (int i = 0; i < pv.Length; i++)
            {
                pv[i].viewIdField = saved[i * 3]; pv[i].ownerId = saved[i * 3 + 1]; pv[i].instantiationId = saved[i * 3 + 2];
                pv[i].instantiationDataField = savedData[i];
            }
        }
        instantiated[instId] = go;
        var info = new PhotonMessageInfo(sender, (int)clock.ElapsedMilliseconds, null);
        foreach (UnityEngine.MonoBehaviour mb in go.GetComponents<UnityEngine.MonoBehaviour>())
            foreach (MethodInfo mi in Methods(mb.GetType(), "OnPhotonInstantiate"))
            {
                ParameterInfo[] ps = mi.GetParameters();
                object r = ps.Length == 1 && ps[0].ParameterType == typeof(PhotonMessageInfo) ? Invoke(mi, mb, new object[] { info })
                    : ps.Length == 0 ? Invoke(mi, mb, new object[0]) : null;
                if (r is IEnumerator) mb.StartCoroutine((IEnumerator)r);
            }
        return go;
    }

    static void RemoveObject(GameObject go, int instId)
    {
        if (instId > 0) instantiated.Remove(instId);
        if (go == null) return;
        foreach (PhotonView v in go.GetComponentsInChildren<PhotonView>(true)) UnregisterView(v);
        UnityEngine.Object.Destroy(go);
    }

    static void DestroyObjectsOf(int actor)
    {
        foreach (var kv in new List<KeyValuePair<int, GameObject>>(instantiated))
        {
            if (kv.Value == null) { instantiated.Remove(kv.Key); continue; }
            PhotonView v = kv.Value.GetComponent<PhotonView>() ?? kv.Value.GetComponentInChildren<PhotonView>(true);
            if (v != null && v.ownerId == actor) RemoveObject(kv.Value, kv.Key);
        }
    }

    static void ClearRoom(bool disconnected)
    {
        foreach (var kv in new List<KeyValuePair<int, GameObject>>(instantiated))
            if (autoCleanUpPlayerObjects) RemoveObject(kv.Value, kv.Key);
        if (autoCleanUpPlayerObjects) instantiated.Clear();
        currentRoom = null;
        players.Clear();
        masterId = 0;
        localPlayer.SetID(-1);
        lastViewSubId = 0;
    }

    static int AllocateViewId(int actor)
    {
        for (int tries = 0; tries < MAX_VIEW_IDS; tries++)
        {
            lastViewSubId = lastViewSubId % (MAX_VIEW_IDS - 1) + 1;
            int id = actor * MAX_VIEW_IDS + lastViewSubId;
            if (FindView(id) == null) return id;
        }
        throw new Exception("AllocateViewID() failed. User " + actor + " is out of subIds, as all viewIDs are used.");
    }

    static IEnumerable<Component> Observed(PhotonView v)
    {
        if (v.ObservedComponents != null && v.ObservedComponents.Count > 0)
        {
            foreach (Component c in v.ObservedComponents) if (c != null) yield return c;
            yield break;
        }
        foreach (UnityEngine.MonoBehaviour mb in v.GetComponents<UnityEngine.MonoBehaviour>())
            if (mb != null && !(mb is PhotonView) && Methods(mb.GetType(), "OnPhotonSerializeView").Count > 0) yield return mb;
    }

    static void CallSerialize(Component c, PhotonStream s, PhotonMessageInfo info)
    {
        foreach (MethodInfo mi in Methods(c.GetType(), "OnPhotonSerializeView"))
        {
            ParameterInfo[] ps = mi.GetParameters();
            if (ps.Length == 2 && ps[0].ParameterType == typeof(PhotonStream))
            {
                Invoke(mi, c, new object[] { s, info });
                return;
            }
        }
    }

    static void SerializeOwnViews()
    {
        var batch = new List<object>();
        foreach (PhotonView v in new List<PhotonView>(views.Values))
        {
            if (v == null || !v.isMine || v.synchronization == ViewSynchronization.Off || !v.gameObject.activeInHierarchy) continue;
            var s = new PhotonStream(true, null);
            var info = new PhotonMessageInfo(localPlayer, (int)clock.ElapsedMilliseconds, v);
            bool any = false;
            foreach (Component c in Observed(v)) { any = true; CallSerialize(c, s, info); }
            if (!any || s.Count == 0) continue;
            object[] values = s.ToArray();
            // Any mode but Unreliable is sent only when some value differs from the last one sent,
            // and then with all its values. PUN's ReliableDeltaCompressed would send only the
            // values that changed.
            if (v.synchronization != ViewSynchronization.Unreliable && Same(values, v.lastSent)) continue;
            v.lastSent = values;
            batch.Add(v.viewID);
            batch.Add(values);
        }
        if (batch.Count > 0) SendEvent(PhotonWire.ToOthers, 0, null, new object[] { "s", batch.ToArray() });
    }

    static bool Same(object[] a, object[] b)
    {
        if (b == null || a.Length != b.Length) return false;
        for (int i = 0; i < a.Length; i++) if (!Equals(a[i], b[i])) return false;
        return true;
    }

    static int ParseInt(string s, int d)
    {
        int v;
        return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : d;
    }
}
