using UnityEngine;

/// <summary>
/// Destroys its own object on a collision with an object whose tag equals TagName, first sending
/// msg to msgGo when msg is set.
/// </summary>
public class CollisionDestroy : MonoBehaviour {

	public GameObject msgGo;				//	Who we will send the msg to
	public string msg;
	/// <summary>
	/// Defaults to Untagged, so with no setting it reacts to any untagged object.
	/// </summary>
	public string TagName = "Untagged";
	// Use this for initialization
	void Start () {
	}
	
	void OnCollisionEnter(Collision c)
	{
		if (c.transform.tag == TagName)
		{
			if(!string.IsNullOrEmpty(msg))
			{
				// The message goes out before Destroy, so the receiver runs while this object
				// still exists.
				msgGo.SendMessage(msg);
			}
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Lets the spawner set the receiver and message in one call right after creating the object.
	/// </summary>
	public void Setup(GameObject g, string s)
	{
		msgGo = g;
		msg = s;
	}
}
