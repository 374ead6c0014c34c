/*
 * Fades a Text in with Msg while the player is in this trigger, and fades it out and clears it on
 * exit; each fade takes one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerText : MonoBehaviour {

	public Text t;
	public string Msg;
		void Start () {
		
		}
		void OnTriggerEnter(Collider c)
		{
			if(c.tag == "Player")
			{
				t.CrossFadeAlpha(1, 1, false);
				// Msg is overwritten with the translation, so the check matches only on the first
				// entry and later entries reuse the translated text. Languages other than these
				// four keep the English text.
				if(Msg == "Coming Soon...")
				{
					switch (Application.systemLanguage) {
						case SystemLanguage.Spanish:
							Msg = "Próximamente...";
							break;
						case SystemLanguage.Korean:
							Msg = "출시 예정 ...";
							break;
						case SystemLanguage.Portuguese:
							Msg = "Em breve...";
							break;
						case SystemLanguage.Thai:
							Msg = "เร็ว ๆ นี้...";
							break;
					}
				}
				t.text = Msg;
			}
		}
		void OnTriggerExit(Collider c)
		{
			if(c.tag == "Player")
			{
				t.CrossFadeAlpha(0, 1, false);
				// The text is emptied at once, so the one-second fade-out runs on an empty string.
				t.text = string.Empty;
			}
		}
}
