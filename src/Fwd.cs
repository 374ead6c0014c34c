/*
 * Moves this object every physics step at `speed` units per second along one axis, chosen by the Z
 * enum value.
 */
using UnityEngine;

public class Fwd : MonoBehaviour {
		public Aziz Z;
		public float speed;


		void FixedUpdate()
		{
				// Translate works in local space by default, so the direction turns with the
				// object.
				switch (Z)
				{
						case Aziz.forward:
						transform.Translate (Vector3.forward * speed * Time.deltaTime);
						break;
						case Aziz.left:
						transform.Translate (Vector3.left * speed * Time.deltaTime);
						break;
						case Aziz.right:
						transform.Translate (Vector3.right * speed * Time.deltaTime);
						break;
						case Aziz.back:
						transform.Translate (Vector3.back * speed * Time.deltaTime);
						break;
				}
		}

		public enum Aziz
		{
				forward,
				back,
				right,
				left
		}
}
