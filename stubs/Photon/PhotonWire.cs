// Stand-in for the Photon wire protocol (part of the Photon client library and server): framed messages between PhotonNetwork and PhotonRelay.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

/// <summary>
/// A message is a code byte and an object[] of fields; a frame is its byte length (int32) and the bytes.
/// Values keep their exact type (int stays int, float stays float), as Photon's protocol does.
/// </summary>
internal static class PhotonWire
{
    // client -> relay
    internal const byte OpConnect = 1, OpCreateRoom = 2, OpJoinRoom = 3, OpJoinRandom = 4, OpLeave = 5,
        OpSetPlayerProps = 6, OpSetRoomProps = 7, OpEvent = 8, OpRemoveBuffered = 9, OpPing = 10;
    // relay -> client (replies first)
    internal const byte Connected = 101, Joined = 102, CreateFailed = 103, JoinFailed = 104, JoinRandomFailed = 105, Left = 106, Pong = 107,
        PlayerJoined = 120, PlayerLeft = 121, PlayerProps = 122, RoomProps = 123, RoomList = 124, Event = 125;

    internal static bool IsReply(byte code) { return code >= 101 && code <= 119; }

    // targets of OpEvent
    internal const int ToOthers = 0, ToAll = 1, ToMaster = 2, ToActor = 3;

    internal static byte[] Frame(byte code, object[] fields)
    {
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        // BinaryWriter writes numbers little-endian behind a four-byte length placeholder.
        // Photon's own protocol writes numbers big-endian, so these frames can be read only by
        // code that uses this same layout.
        w.Write(0);
        w.Write(code);
        Write(w, fields);
        w.Flush();
        byte[] b = ms.ToArray();
        BitConverter.GetBytes(b.Length - 4).CopyTo(b, 0);
        return b;
    }

    /// <summary>Reads one frame; false at the end of the stream.</summary>
    internal static bool Read(Stream s, out byte code, out object[] fields)
    {
        code = 0;
        fields = null;
        byte[] len = new byte[4];
        if (!ReadExactly(s, len)) return false;
        int n = BitConverter.ToInt32(len, 0);
        if (n < 1 || n > 64 * 1024 * 1024) throw new IOException("bad Photon frame length " + n);
        byte[] body = new byte[n];
        if (!ReadExactly(s, body)) return false;
        var r = new BinaryReader(new MemoryStream(body));
        code = r.ReadByte();
        fields = (object[])ReadValue(r);
        return true;
    }

    static bool ReadExactly(Stream s, byte[] buf)
    {
        int off = 0;
        while (off < buf.Length)
        {
            int k = s.Read(buf, off, buf.Length - off);
            if (k <= 0) return false;
            off += k;
        }
        return true;
    }

    internal static void Write(BinaryWriter w, object v)
    {
        if (v == null) { w.Write((byte)0); return; }
        switch (v)
        {
            case bool b: w.Write((byte)1); w.Write(b); return;
            case byte b: w.Write((byte)2); w.Write(b); return;
            case short s: w.Write((byte)3); w.Write(s); return;
            case int i: w.Write((byte)4); w.Write(i); return;
            case long l: w.Write((byte)5); w.Write(l); return;
            case float f: w.Write((byte)6); w.Write(f); return;
            case double d: w.Write((byte)7); w.Write(d); return;
            case string s: w.Write((byte)8); w.Write(s); return;
            case Vector2 v2: w.Write((byte)9); w.Write(v2.x); w.Write(v2.y); return;
            case Vector3 v3: w.Write((byte)10); w.Write(v3.x); w.Write(v3.y); w.Write(v3.z); return;
            case Quaternion q: w.Write((byte)11); w.Write(q.x); w.Write(q.y); w.Write(q.z); w.Write(q.w); return;
            case Hashtable h:
                w.Write((byte)12); w.Write(h.Count);
                foreach (KeyValuePair<object, object> kv in h) { Write(w, kv.Key); Write(w, kv.Value); }
                return;
            case PhotonPlayer p: w.Write((byte)13); w.Write(p.ID); return;
            case PlayerRef pr: w.Write((byte)13); w.Write(pr.ID); return;
            case char c: w.Write((byte)14); w.Write(c); return;
        }
        Array a = v as Array;
        if (a != null && a.Rank == 1)
        {
            w.Write((byte)20);
            Type et = a.GetType().GetElementType();
            w.Write(et == typeof(object) ? "" : et.AssemblyQualifiedName);
            w.Write(a.Length);
            for (int i = 0; i < a.Length; i++) Write(w, a.GetValue(i));
            return;
        }
        throw new InvalidOperationException("cannot serialize(): " + v.GetType());
    }

    internal static object ReadValue(BinaryReader r)
    {
        byte t = r.ReadByte();
        switch (t)
        {
            case 0: return null;
            case 1: return r.ReadBoolean();
            case 2: return r.ReadByte();
            case 3: return r.ReadInt16();
            case 4: return r.ReadInt32();
            case 5: return r.ReadInt64();
            case 6: return r.ReadSingle();
            case 7: return r.ReadDouble();
            case 8: return r.ReadString();
            case 9: return new Vector2(r.ReadSingle(), r.ReadSingle());
            case 10: return new Vector3(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
            case 11: { float x = r.ReadSingle(), y = r.ReadSingle(), z = r.ReadSingle(), w = r.ReadSingle(); return new Quaternion(x, y, z, w); }
            case 12:
                {
                    int n = r.ReadInt32();
                    var h = new Hashtable();
                    for (int i = 0; i < n; i++) { object k = ReadValue(r); h[k] = ReadValue(r); }
                    return h;
                }
            // A PhotonPlayer comes back as a PlayerRef that holds only its actor number, whereas
            // PUN's deserializer hands back the PhotonPlayer itself.
            case 13: return new PlayerRef(r.ReadInt32());
            case 14: return r.ReadChar();
            case 20:
                {
                    string tn = r.ReadString();
                    Type et = tn.Length == 0 ? typeof(object) : (Type.GetType(tn) ?? typeof(object));
                    // A PlayerRef cannot be stored in a PhotonPlayer[], so such an array comes
                    // back as an object[] of PlayerRef values rather than the PhotonPlayer[] that
                    // PUN returns.
                    if (et == typeof(PhotonPlayer)) et = typeof(object);
                    int n = r.ReadInt32();
                    Array a = Array.CreateInstance(et, n);
                    for (int i = 0; i < n; i++) a.SetValue(ReadValue(r), i);
                    return a;
                }
        }
        throw new IOException("bad Photon value type " + t);
    }

    /// <summary>A PhotonPlayer as it travels: its actor number (the receiving client turns it back into its PhotonPlayer).</summary>
    internal sealed class PlayerRef
    {
        public readonly int ID;
        public PlayerRef(int id) { ID = id; }
    }
}
