/*
 * Pushes this object's own Rigidbody once when the scene starts, as an explosion centred on its
 * own position with an upward bias of 3; objects without a Rigidbody are left alone.
 */
using UnityEngine;

public class ExplodeForce : MonoBehaviour {
	public float radius = 5.0f;
	public float power = 10.0f;
	 
	// Use this for initialization
	void Start () 
	{
		Vector3 explosionPos = transform.position;
		Rigidbody rb = GetComponent<Rigidbody>();
		if (rb != null)
			rb.AddExplosionForce(power, explosionPos, radius, 3.0f);
	}

	void Update()
	{
	}

}
