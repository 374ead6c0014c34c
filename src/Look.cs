using UnityEngine;

/// <summary>
/// While enabled, the object turns to face the player, around the vertical axis only.
/// </summary>
public class Look : MonoBehaviour {

	Transform player;

	void Update () {
		// The player can be hidden and shown again, so it is looked up until found.
		if (player == null || !player.gameObject.activeInHierarchy) {
			GameObject p = GameObject.FindWithTag ("Player");
			if (p == null)
				return;
			player = p.transform;
		}
		Vector3 target = new Vector3 (player.position.x, transform.position.y, player.position.z);
		transform.LookAt (target);
	}
}
