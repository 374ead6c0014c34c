/*
 * Fades UI Images and Texts in when the object is enabled. Awake caches either every Image and
 * Text on this object and its children (when Children is set) or only the ones on this object.
 * OnEnable first hides them if StartFaded is set. After secs seconds FadeIn crossfades them to
 * full alpha over one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIFaders : MonoBehaviour {

	public float secs = 2;
	float imageAlpha;
	float textAlpha;
	Image I;
	Text t;
	public bool Children;
	Image[] childImages;
	Text[] childTexts;
	public bool StartFaded;



	void Awake()
	{
		if (Children) {
			// GetComponentsInChildren returns an array that includes this object's own components,
			// and an empty array when nothing matches.
			if (GetComponentsInChildren<Image> () != null) {
				childImages = GetComponentsInChildren<Image> ();
			}
			if (GetComponentsInChildren<Text>() != null) {
				childTexts = GetComponentsInChildren<Text> ();
			}
		} 
		else 
		{
			if (GetComponent<Image> () != null) {
				I = GetComponent<Image> ();
				imageAlpha = I.color.a;
			}
			if (GetComponent<Text> () != null) {
				t = GetComponent<Text> ();
				textAlpha = t.color.a;
			}
		}
	}

	void OnEnable()
	{
		if (StartFaded) {
			// FadeOutQuick hides instantly after one yield, while FadeIn waits secs (2 by default)
			// before fading back in.
			StartCoroutine (FadeOutQuick ());
		}
		StartCoroutine (FadeIn ());
	}
	
	IEnumerator FadeIn()
	{
		yield return new WaitForSeconds (secs);
		if (t != null) {
			t.CrossFadeAlpha (1, 1, false);
		}
		if (I != null) {
			I.CrossFadeAlpha (1, 1, false);
		}
		if (Children) {
			if (childImages != null) {
				foreach (Image i in childImages) {
					i.CrossFadeAlpha (1, 1, false);
				}
			}
			if (childTexts != null) {
				foreach (Text te in childTexts) {
					te.CrossFadeAlpha (1, 1, false);
				}
			}
		}
	}

	IEnumerator FadeOutQuick()
	{
		yield return new WaitForSeconds (0.0f);
		if (t != null) {
			t.CrossFadeAlpha (0, 0, false);
		}
		if (I != null) {
			I.CrossFadeAlpha (0, 0, false);
		}
		if (Children) {
			if (childImages != null) {
				foreach (Image i in childImages) {
					i.CrossFadeAlpha (0, 0, false);
				}
			}
			if (childTexts != null) {
				foreach (Text te in childTexts) {
					te.CrossFadeAlpha (0, 0, false);
				}
			}
		}
	}
}
