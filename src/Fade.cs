/*
 * Fades this object's UI Image to fully transparent over one second each time the object is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class Fade : MonoBehaviour {
	Image i;

	void OnEnable()
	{
		i = GetComponent<Image> ();
		GetComponent<Image>().CrossFadeAlpha (0f, 1f, false);
	}
}
