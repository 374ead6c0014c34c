// Stand-in for the EZ Camera Shake asset's EZCameraShake.CameraShaker (remembers the last shake; moves nothing).
namespace EZCameraShake
{
    public class CameraShakeInstance
    {
        public float Magnitude, Roughness, FadeInDuration, FadeOutDuration;
    }

    public class CameraShaker : UnityEngine.MonoBehaviour
    {
        static CameraShaker instance;

        /// <summary>The shaker in the scene; one is created when the scene has none.</summary>
        public static CameraShaker Instance
        {
            get
            {
                if (instance == null)
                    instance = new UnityEngine.GameObject("CameraShaker").AddComponent<CameraShaker>();
                return instance;
            }
        }

        /// <summary>The last shake started (null before any).</summary>
        public CameraShakeInstance LastShake;
        public int ShakeCount;

        void Awake()
        {
            instance = this;
        }

        public CameraShakeInstance ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            LastShake = new CameraShakeInstance { Magnitude = magnitude, Roughness = roughness, FadeInDuration = fadeInTime, FadeOutDuration = fadeOutTime };
            ShakeCount++;
            return LastShake;
        }
    }
}
