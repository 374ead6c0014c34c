// Stand-in for Exit Games' ExitGames.Client.Photon.Hashtable (Photon client library): a Dictionary whose indexer gives null for a missing key.
using System.Collections.Generic;
using System.Text;

namespace ExitGames.Client.Photon
{
    public class Hashtable : Dictionary<object, object>
    {
        public Hashtable() { }
        public Hashtable(int x) : base(x) { }

        public new object this[object key]
        {
            get
            {
                object ret;
                TryGetValue(key, out ret);
                return ret;
            }
            set { base[key] = value; }
        }

        public object Clone()
        {
            Hashtable h = new Hashtable();
            foreach (KeyValuePair<object, object> kv in this) h[kv.Key] = kv.Value;
            return h;
        }

        public override string ToString()
        {
            var sb = new StringBuilder("{");
            foreach (KeyValuePair<object, object> kv in this)
            {
                if (sb.Length > 1) sb.Append(", ");
                sb.Append('(').Append(kv.Key == null ? "null" : kv.Key.GetType().Name).Append(')').Append(kv.Key)
                  .Append("=(").Append(kv.Value == null ? "null" : kv.Value.GetType().Name).Append(')').Append(kv.Value);
            }
            return sb.Append('}').ToString();
        }
    }
}
