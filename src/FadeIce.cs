using UnityEngine;
using System.Collections;

public class FadeIce : MonoBehaviour {
	private Material m_Material;
	private Color m_Color;
	[Range(0.1f,1.0f)]
	public float fadeSpeed = 1.0f;
	public Color fadeColor = new Color(0,0,0,0); 

	void  Start () {
		m_Material = GetComponent<Renderer>().material;
		m_Color = m_Material.color;

		StartCoroutine(AlphaFade());
	}

	/// <summary>
	/// Alpha drops by fadeSpeed per second, so at speed 0.5 the fade takes two seconds; the last
	/// frame may set alpha slightly below zero.
	/// </summary>
	private IEnumerator AlphaFade() {
		float alpha = 1.0f;
		while(alpha > 0.0f) {
			alpha -= fadeSpeed*Time.deltaTime;
			m_Material.color = new Color(m_Color.r, m_Color.g, m_Color.b, alpha);
			yield return null; // return null will cause wait a frame until run the following lines 
		}
	}
}
