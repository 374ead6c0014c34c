/*
 * After m_TimeOut seconds, destroys its own GameObject, first detaching children if asked so they
 * survive.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility {
	public class TimedObjectDestructor : MonoBehaviour {
		[SerializeField]
		bool m_DetachChildren;
		[SerializeField]
		float m_TimeOut = 1.0f;

		void Awake() {
			Invoke("DestroyNow", m_TimeOut);
		}

		void DestroyNow() {
			if (m_DetachChildren) {
				transform.DetachChildren();
			}
			DestroyObject(gameObject);
		}
	}
}
