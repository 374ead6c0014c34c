// Stand-in for Unity's UnityEngine.LayerMask (host engine, not rebuilt).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public struct LayerMask
    {
        int m_Mask;
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        /// <summary>Host-set layer names (index 8..31 are the project's own layers).</summary>
        public static readonly Dictionary<int, string> UserLayers = new Dictionary<int, string>();

        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };

        /// <summary>
        /// Layer names come only from the fixed table and UserLayers in this stub, whereas Unity
        /// reads them from the project's layer settings.
        /// </summary>
        public static string LayerToName(int layer)
        {
            if (layer >= 0 && layer < s_Names.Length) return s_Names[layer];
            return UserLayers.TryGetValue(layer, out var n) ? n : "";
        }
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            for (int i = 0; i < s_Names.Length; i++) if (s_Names[i] == layerName) return i;
            foreach (var kv in UserLayers) if (kv.Value == layerName) return kv.Key;
            return -1;
        }
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (var n in layerNames) { int l = NameToLayer(n); if (l != -1) mask |= 1 << l; }
            return mask;
        }
    }
}
