// Stand-in for the SimpleJSON library (namespace SimpleJSON: JSONNode, JSONData, JSONClass, JSONArray, JSON.Parse).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    public class JSONNode
    {
        public virtual JSONNode this[int aIndex] { get { return null; } set { } }
        public virtual JSONNode this[string aKey] { get { return null; } set { } }
        public virtual string Value { get { return ""; } set { } }
        public virtual int Count { get { return 0; } }
        public virtual IEnumerable<JSONNode> Children { get { yield break; } }

        public virtual void Add(string aKey, JSONNode aItem) { }
        public virtual void Add(JSONNode aItem) { Add("", aItem); }
        public virtual JSONNode Remove(string aKey) { return null; }

        public virtual int AsInt
        {
            get
            {
                int i;
                if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
                double d;
                // Parsing uses the invariant culture, and fractional text falls back to
                // truncation, so "2.7" reads as 2. SimpleJSON's own AsInt only tries int.TryParse
                // and gives 0 for that text.
                return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
            }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual float AsFloat
        {
            get { float f; return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0f; }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual double AsDouble
        {
            get { double d; return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0d; }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual bool AsBool
        {
            get
            {
                bool b;
                if (bool.TryParse(Value, out b)) return b;
                return !string.IsNullOrEmpty(Value);
            }
            set { Value = value ? "true" : "false"; }
        }

        public virtual JSONArray AsArray { get { return this as JSONArray; } }
        public virtual JSONClass AsObject { get { return this as JSONClass; } }

        public override string ToString() { return "JSONNode"; }

        public static implicit operator JSONNode(string s) { return new JSONData(s); }
        public static implicit operator string(JSONNode d) { return d == null ? null : d.Value; }

        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null && a is JSONLazyCreator) return true;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b) { return !(a == b); }
        public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
        public override int GetHashCode() { return base.GetHashCode(); }

        internal static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        public static JSONNode Parse(string aJSON)
        {
            int i = 0;
            JSONNode n = ParseValue(aJSON, ref i);
            return n;
        }

        static void SkipWhite(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        }

        static JSONNode ParseValue(string s, ref int i)
        {
            SkipWhite(s, ref i);
            if (i >= s.Length) return null;
            char c = s[i];
            if (c == '{')
            {
                var o = new JSONClass();
                i++;
                SkipWhite(s, ref i);
                if (i < s.Length && s[i] == '}') { i++; return o; }
                while (i < s.Length)
                {
                    SkipWhite(s, ref i);
                    string key = ParseString(s, ref i);
                    SkipWhite(s, ref i);
                    if (i >= s.Length || s[i] != ':') throw new Exception("JSON Parse: ':' expected at " + i);
                    i++;
                    o.Add(key, ParseValue(s, ref i));
                    SkipWhite(s, ref i);
                    if (i < s.Length && s[i] == ',') { i++; continue; }
                    if (i < s.Length && s[i] == '}') { i++; return o; }
                    throw new Exception("JSON Parse: '}' expected at " + i);
                }
                throw new Exception("JSON Parse: unexpected end");
            }
            if (c == '[')
            {
                var a = new JSONArray();
                i++;
                SkipWhite(s, ref i);
                if (i < s.Length && s[i] == ']') { i++; return a; }
                while (i < s.Length)
                {
                    a.Add(ParseValue(s, ref i));
                    SkipWhite(s, ref i);
                    if (i < s.Length && s[i] == ',') { i++; continue; }
                    if (i < s.Length && s[i] == ']') { i++; return a; }
                    throw new Exception("JSON Parse: ']' expected at " + i);
                }
                throw new Exception("JSON Parse: unexpected end");
            }
            if (c == '"') return new JSONData(ParseString(s, ref i));
            int start = i;
            while (i < s.Length && ",}] \t\r\n".IndexOf(s[i]) < 0) i++;
            string token = s.Substring(start, i - start);
            if (token == "null") return null;
            var d = new JSONData(token);
            d.quoted = false;
            return d;
        }

        static string ParseString(string s, ref int i)
        {
            if (s[i] != '"') throw new Exception("JSON Parse: '\"' expected at " + i);
            i++;
            var sb = new StringBuilder();
            while (i < s.Length && s[i] != '"')
            {
                char c = s[i++];
                if (c == '\\' && i < s.Length)
                {
                    char e = s[i++];
                    switch (e)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'f': sb.Append('\f'); break;
                        case 'u': sb.Append((char)int.Parse(s.Substring(i, 4), NumberStyles.HexNumber)); i += 4; break;
                        default: sb.Append(e); break;
                    }
                }
                else sb.Append(c);
            }
            i++;
            return sb.ToString();
        }
    }

    /// <summary>A single value (string, number or bool), kept as its text.</summary>
    public class JSONData : JSONNode
    {
        string m_Data;
        internal bool quoted = true;

        public override string Value { get { return m_Data; } set { m_Data = value; quoted = true; } }

        public JSONData(string aData) { m_Data = aData; }
        public JSONData(float aData) { AsFloat = aData; quoted = false; }
        public JSONData(double aData) { AsDouble = aData; quoted = false; }
        public JSONData(bool aData) { AsBool = aData; quoted = false; }
        public JSONData(int aData) { AsInt = aData; quoted = false; }

        public override int AsInt { get { return base.AsInt; } set { m_Data = value.ToString(CultureInfo.InvariantCulture); quoted = false; } }
        public override float AsFloat { get { return base.AsFloat; } set { m_Data = value.ToString(CultureInfo.InvariantCulture); quoted = false; } }
        public override double AsDouble { get { return base.AsDouble; } set { m_Data = value.ToString(CultureInfo.InvariantCulture); quoted = false; } }
        public override bool AsBool { get { return base.AsBool; } set { m_Data = value ? "true" : "false"; quoted = false; } }

        public override string ToString()
        {
            // Numbers and bools made by the typed constructors or setters, or parsed bare, are
            // written without quotes here, for example new JSONData(5) writes 5. Setting Value to
            // "5" writes "5" in quotes. SimpleJSON's JSONData.ToString quotes every value.
            return quoted ? "\"" + Escape(m_Data ?? "") + "\"" : m_Data;
        }
    }

    public class JSONClass : JSONNode
    {
        readonly Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();
        readonly List<string> m_Order = new List<string>();

        public override JSONNode this[string aKey]
        {
            get
            {
                JSONNode n;
                return m_Dict.TryGetValue(aKey, out n) ? n : new JSONLazyCreator(this, aKey);
            }
            set { Add(aKey, value); }
        }

        public override JSONNode this[int aIndex]
        {
            get { return aIndex < 0 || aIndex >= m_Order.Count ? null : m_Dict[m_Order[aIndex]]; }
            set { if (aIndex >= 0 && aIndex < m_Order.Count) m_Dict[m_Order[aIndex]] = value; }
        }

        public override int Count { get { return m_Order.Count; } }
        public override IEnumerable<JSONNode> Children { get { foreach (string k in m_Order) yield return m_Dict[k]; } }
        public IEnumerable<string> Keys { get { return m_Order; } }

        public override void Add(string aKey, JSONNode aItem)
        {
            if (string.IsNullOrEmpty(aKey)) aKey = Guid.NewGuid().ToString();
            if (!m_Dict.ContainsKey(aKey)) m_Order.Add(aKey);
            m_Dict[aKey] = aItem;
        }

        public override JSONNode Remove(string aKey)
        {
            JSONNode n;
            if (!m_Dict.TryGetValue(aKey, out n)) return null;
            m_Dict.Remove(aKey);
            m_Order.Remove(aKey);
            return n;
        }

        public override string ToString()
        {
            var sb = new StringBuilder("{");
            for (int i = 0; i < m_Order.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                JSONNode n = m_Dict[m_Order[i]];
                sb.Append('"').Append(Escape(m_Order[i])).Append("\":").Append(ReferenceEquals(n, null) ? "null" : n.ToString());
            }
            return sb.Append('}').ToString();
        }
    }

    public class JSONArray : JSONNode
    {
        readonly List<JSONNode> m_List = new List<JSONNode>();

        public override JSONNode this[int aIndex]
        {
            get { return aIndex < 0 || aIndex >= m_List.Count ? new JSONLazyCreator(this) : m_List[aIndex]; }
            set { if (aIndex < 0 || aIndex >= m_List.Count) m_List.Add(value); else m_List[aIndex] = value; }
        }

        public override JSONNode this[string aKey] { get { return new JSONLazyCreator(this); } set { m_List.Add(value); } }
        public override int Count { get { return m_List.Count; } }
        public override IEnumerable<JSONNode> Children { get { return m_List; } }
        public override void Add(string aKey, JSONNode aItem) { m_List.Add(aItem); }

        public override string ToString()
        {
            var sb = new StringBuilder("[");
            for (int i = 0; i < m_List.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(ReferenceEquals(m_List[i], null) ? "null" : m_List[i].ToString());
            }
            return sb.Append(']').ToString();
        }
    }

    /// <summary>What a missing key gives: equal to null, reads as empty/0, and on assignment becomes real in its parent.</summary>
    public class JSONLazyCreator : JSONNode
    {
        readonly JSONNode m_Node;
        readonly string m_Key;

        public JSONLazyCreator(JSONNode aNode) { m_Node = aNode; }
        public JSONLazyCreator(JSONNode aNode, string aKey) { m_Node = aNode; m_Key = aKey; }

        void Set(JSONNode aVal)
        {
            // The creator keeps its parent after assigning, so every assignment through it adds
            // again. Under a JSONClass this replaces the same key, while under a JSONArray each
            // assignment appends another element. SimpleJSON's creator drops its parent once it
            // has set the value.
            if (ReferenceEquals(m_Node, null)) return;
            if (m_Key == null) m_Node.Add(aVal);
            else m_Node.Add(m_Key, aVal);
        }

        public override JSONNode this[string aKey]
        {
            get { return new JSONLazyCreator(this, aKey); }
            set { var c = new JSONClass(); c.Add(aKey, value); Set(c); }
        }

        public override JSONNode this[int aIndex]
        {
            get { return new JSONLazyCreator(this); }
            set { var a = new JSONArray(); a.Add(value); Set(a); }
        }

        /// <summary>
        /// Add(JSONNode) is not overridden here, so it arrives through the base method with an
        /// empty key. It then builds a JSONClass under a generated Guid key, where SimpleJSON's
        /// creator builds a JSONArray for it.
        /// </summary>
        public override void Add(string aKey, JSONNode aItem) { var c = new JSONClass(); c.Add(aKey, aItem); Set(c); }
        public override string Value { get { return ""; } set { Set(new JSONData(value)); } }
        /// <summary>
        /// Reading AsInt, AsFloat, AsDouble or AsBool leaves the parent unchanged here, while
        /// SimpleJSON's creator stores the default (0 or false) under its key when read. AsArray
        /// and AsObject likewise give null here instead of creating the node.
        /// </summary>
        public override int AsInt { get { return 0; } set { Set(new JSONData(value)); } }
        public override float AsFloat { get { return 0f; } set { Set(new JSONData(value)); } }
        public override double AsDouble { get { return 0d; } set { Set(new JSONData(value)); } }
        public override bool AsBool { get { return false; } set { Set(new JSONData(value)); } }
        public override string ToString() { return ""; }
    }

    public static class JSON
    {
        public static JSONNode Parse(string aJSON) { return JSONNode.Parse(aJSON); }
    }
}
