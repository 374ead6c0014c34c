// Stand-in for Photon Unity Networking (PUN classic 1.x) Photon.MonoBehaviour: a MonoBehaviour with a cached photonView.
namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        PhotonView pvCache;

        /// <summary>The PhotonView on this component's GameObject (null if there is none).</summary>
        public PhotonView photonView
        {
            get
            {
                if (pvCache == null)
                    pvCache = PhotonView.Get(this);
                return pvCache;
            }
        }
    }
}
