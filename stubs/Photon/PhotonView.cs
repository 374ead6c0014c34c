// Stand-in for Photon Unity Networking (PUN classic 1.x) PhotonView: a networked object's id, owner, RPCs and observed components.
using System.Collections.Generic;
using UnityEngine;

public class PhotonView : Photon.MonoBehaviour
{
    /// <summary>Actor number of the owner (0 for a view placed in the scene).</summary>
    public int ownerId;
    public byte group;
    /// <summary>The id PhotonNetwork.Instantiate gave the whole object (0 for a scene view).</summary>
    public int instantiationId;
    /// <summary>Set in the scene like Unity's inspector would; a scene view left at 0 gets an id from its place in the hierarchy.</summary>
    public int viewIdField;
    public ViewSynchronization synchronization = ViewSynchronization.UnreliableOnChange;
    /// <summary>Components whose OnPhotonSerializeView is called; when empty, every component of this object that has one.</summary>
    public List<Component> ObservedComponents = new List<Component>();
    public object[] instantiationDataField;

    internal bool registered;
    internal object[] lastSent;

    public int viewID
    {
        get { return viewIdField; }
        set
        {
            bool wasRegistered = registered;
            if (registered) PhotonNetwork.UnregisterView(this);
            viewIdField = value;
            if (wasRegistered && value != 0) PhotonNetwork.RegisterView(this);
        }
    }

    public int CreatorActorNr { get { return viewIdField / PhotonNetwork.MAX_VIEW_IDS; } }
    public bool isSceneView { get { return CreatorActorNr == 0; } }
    public int OwnerActorNr { get { return ownerId; } }
    public object[] instantiationData { get { return instantiationDataField; } set { instantiationDataField = value; } }

    public PhotonPlayer owner { get { return PhotonPlayer.Find(ownerId); } }

    public bool isOwnerActive { get { return ownerId != 0 && PhotonPlayer.Find(ownerId) != null; } }

    /// <summary>True for the owner's copy; a scene view (or one whose owner left) is the master client's.</summary>
    public bool isMine
    {
        get { return ownerId == PhotonNetwork.player.ID || (!isOwnerActive && PhotonNetwork.isMasterClient); }
    }

    protected internal virtual void Awake()
    {
        if (viewIdField == 0)
            viewIdField = PhotonNetwork.SceneViewId(this);
        PhotonNetwork.RegisterView(this);
    }

    protected internal virtual void OnDestroy()
    {
        PhotonNetwork.UnregisterView(this);
    }

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        PhotonNetwork.RPC(this, methodName, target, parameters);
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        PhotonNetwork.RPC(this, methodName, targetPlayer, parameters);
    }

    public void RpcSecure(string methodName, PhotonTargets target, bool encrypt, params object[] parameters)
    {
        RPC(methodName, target, parameters);
    }

    public static PhotonView Get(Component component) { return component.GetComponent<PhotonView>(); }
    public static PhotonView Get(GameObject gameObj) { return gameObj.GetComponent<PhotonView>(); }

    public static PhotonView Find(int viewID) { return PhotonNetwork.FindView(viewID); }

    public override string ToString()
    {
        return string.Format("View {0} on {1} {2}", viewIdField, gameObject != null ? gameObject.name : "GO==null", isSceneView ? "(scene)" : string.Empty);
    }
}
