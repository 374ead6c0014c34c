// Stand-in for Simple IAP System's SIS.DBManager: funds, purchases and player data, kept for real in a JSON file.
using System;
using System.IO;
using SimpleJSON;
using UnityEngine;

namespace SIS
{
    public class DBManager : MonoBehaviour
    {
        static DBManager instance;
        static string filePath, loadedFrom;
        static JSONClass data;
        static bool dirty;

        static DBManager()
        {
            // Written at the end of each frame and when the process ends, as the PlayerPrefs stand-in does.
            Host.AfterFrame += Flush;
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush();
        }

        /// <summary>The store's file: env PLAY_SISDB, default ./play.sisdb. Setting it reloads from that file.</summary>
        public static string FilePath
        {
            get
            {
                if (filePath == null)
                {
                    string env = Environment.GetEnvironmentVariable("PLAY_SISDB");
                    filePath = Path.GetFullPath(string.IsNullOrEmpty(env) ? "play.sisdb" : env);
                }
                return filePath;
            }
            set { Flush(); filePath = value; data = null; }
        }

        public static DBManager GetInstance()
        {
            if (instance == null)
                instance = new GameObject("DBManager").AddComponent<DBManager>();
            return instance;
        }

        void Awake()
        {
            if (instance != null && instance != this) { Destroy(gameObject); return; }
            instance = this;
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>Reads the file again on the next access (what was set is written first).</summary>
        public static void Reload() { Flush(); data = null; }

        /// <summary>Host.Reset: the store is read again from its file.</summary>
        internal static void ResetHostState() { Reload(); instance = null; }

        public static int GetFunds(string currency)
        {
            return Section("Currency")[currency].AsInt;
        }

        public static void IncreaseFunds(string currency, int value)
        {
            JSONNode c = Section("Currency");
            c[currency] = new JSONData(c[currency].AsInt + value);
            Save();
            Host.Print("[sis] " + currency + " = " + c[currency].AsInt);
        }

        public static void SetFunds(string currency, int value)
        {
            Section("Currency")[currency] = new JSONData(value);
            Save();
            Host.Print("[sis] " + currency + " = " + value);
        }

        public static bool isPurchased(string id)
        {
            return Section("Purchased")[id].AsBool;
        }

        public static void SetToPurchased(string id)
        {
            Section("Purchased")[id] = new JSONData(true);
            Save();
            Host.Print("[sis] purchased " + id);
        }

        public static void RemovePurchased(string id)
        {
            Section("Purchased").Remove(id);
            Save();
        }

        /// <summary>Never null: a missing key gives a node that reads as 0 / "".</summary>
        public static JSONNode GetPlayerData(string key)
        {
            return Section("Player")[key];
        }

        public static void SetPlayerData(string key, JSONNode value)
        {
            Section("Player")[key] = value;
            Save();
            Host.Print("[sis] " + key + " = " + (object.ReferenceEquals(value, null) ? "null" : value.Value));
        }

        static JSONNode Section(string name)
        {
            if (data == null) Load();
            JSONNode s = data[name];
            if (!(s is JSONClass))
            {
                s = new JSONClass();
                data[name] = s;
            }
            return s;
        }

        /// <summary>
        /// Simple IAP System keeps this data in PlayerPrefs, but this stub reads a plain JSON file
        /// instead. A missing or unreadable file, or one whose top level is not an object (for
        /// example "[1]"), starts an empty store, and the next flushed write replaces that file.
        /// </summary>
        static void Load()
        {
            data = null;
            loadedFrom = FilePath;
            dirty = false;
            if (File.Exists(loadedFrom))
            {
                try { data = JSONNode.Parse(File.ReadAllText(loadedFrom)) as JSONClass; }
                catch (Exception e) { Debug.LogWarning("[sis] unreadable " + loadedFrom + ": " + e.Message); }
            }
            if (data == null) data = new JSONClass();
        }

        static void Save() { dirty = true; }

        static void Flush()
        {
            if (!dirty || data == null || loadedFrom == null) return;
            dirty = false;
            try
            {
                string dir = Path.GetDirectoryName(loadedFrom);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(loadedFrom, data.ToString());
            }
            catch (IOException) { }
        }
    }
}
