using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A bar showing Value against MaxValue as the fill of an image (health and experience bars).
/// Stat sets MaxValue before Value; a MaxValue of 0 shows an empty bar.
/// </summary>
public class Barscript : MonoBehaviour {

	public Image content;
	public Text valueText;

	float maxValue;
	float currentValue;

	public float MaxValue
	{
		get { return maxValue; }
		set
		{
			maxValue = value;
			Fill();
		}
	}

	public float Value
	{
		get { return currentValue; }
		set
		{
			currentValue = value;
			Fill();
			if (valueText != null)
				valueText.text = currentValue + "/" + maxValue;
		}
	}

	void Fill()
	{
		if (content != null)
			content.fillAmount = maxValue > 0 ? Mathf.Clamp01(currentValue / maxValue) : 0;
	}
}
