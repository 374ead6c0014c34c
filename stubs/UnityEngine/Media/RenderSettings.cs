// Stand-in for Unity's UnityEngine.RenderSettings and ScriptableObject (host engine, not rebuilt).
using System;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Scene lighting settings; nothing is drawn, values are kept. Back to defaults on Host.Reset.</summary>
    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
        public static FogMode fogMode { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; }
        public static Color ambientLight { get; set; }
        public static float ambientIntensity { get; set; }
        public static Material skybox { get; set; }
        static RenderSettings() => ResetHostState();
        /// <summary>Defaults (Host.Reset calls it; a scene load may too).</summary>
        internal static void ResetHostState()
        {
            fog = false; fogColor = new Color(0.5f, 0.5f, 0.5f, 1f); fogDensity = 0.01f; fogMode = FogMode.ExponentialSquared;
            fogStartDistance = 0f; fogEndDistance = 300f; ambientLight = new Color(0.212f, 0.227f, 0.259f, 1f);
            ambientIntensity = 1f; skybox = null;
        }
    }

    public class ScriptableObject : Object
    {
        public ScriptableObject() { }
        public static ScriptableObject CreateInstance(string className)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = asm.GetType(className, false);
                if (t != null && typeof(ScriptableObject).IsAssignableFrom(t)) return CreateInstance(t);
            }
            return null;
        }
        /// <summary>Makes the instance and sends it Awake then OnEnable, as Unity does.</summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Send(so, "Awake"); Send(so, "OnEnable");
            return so;
        }
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        static void Send(object o, string name)
        {
            for (var t = o.GetType(); t != null && t != typeof(ScriptableObject); t = t.BaseType)
            {
                var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    // An exception thrown by Awake or OnEnable is rethrown here with its original
                    // stack, so CreateInstance returns nothing; Unity instead logs the exception
                    // and still hands back the instance.
                    try { m.Invoke(o, null); } catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                    return;
                }
            }
        }
    }
}
