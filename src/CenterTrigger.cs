/*
 * Heals the player's party when a Player-tagged collider enters. A coroutine freezes player
 * control, shows a greeting in the language cached at Awake, and plays the nurse's Talk animation.
 * It then lights six slot renderers one per second: each Checker call turns a slot name from
 * Player_Story into a material from the ImageHolder on this same object. After the sixth slot it
 * calls RestoreAll, returns control, runs the PanelSync checks and shows a closing line. Finally
 * it hides the text and resets all six renderers to im._mat.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CenterTrigger : MonoBehaviour 
{
	private Player_Story p;
	private UIHolder ui;
	private ImageHolder im;
	private Manager M;
	private PanelSync ps;
	/// <summary>
	/// This is the language code, cached from the "Language" PlayerPrefs key. PlayerPrefs.GetInt
	/// returns 0 when the key is absent, so an unset preference takes the same dialogue branch as
	/// 1.
	/// </summary>
	private int l;

	/// <summary>
	/// There is one renderer per party slot. Checker(n) writes only sN, and HealParty puts all six
	/// back to im._mat when it finishes.
	/// </summary>
	public MeshRenderer s1;
	public MeshRenderer s2;
	public MeshRenderer s3;
	public MeshRenderer s4;
	public MeshRenderer s5;
	public MeshRenderer s6;

	/// <summary>
	/// This animator is driven only through the Talk and Idle bools. They are always set as an
	/// opposite pair, so exactly one of them is true after each change.
	/// </summary>
	public Animator nurseAnim;

	private static Dictionary<string, int> Slot_1;

	private static Dictionary<string, int> Slot_2;

	private static Dictionary<string, int> Slot_3;

	private static Dictionary<string, int> Slot_4;

	private static Dictionary<string, int> Slot_5;

	private static Dictionary<string, int> Slot_6;

	/// <summary>
	/// References are resolved in Awake, before any trigger callback can run. im comes from this
	/// GameObject, while the other four are searched scene-wide.
	/// </summary>
	void Awake()
	{
		p = FindObjectOfType<Player_Story>();
		ui = FindObjectOfType<UIHolder>();
		im = GetComponent<ImageHolder>();
		M = FindObjectOfType<Manager>();
		ps = FindObjectOfType<PanelSync>();
		// The language is read only once, so a change to the preference after this object wakes is
		// not reflected in the nurse's lines.
		l = PlayerPrefs.GetInt("Language");
	}
	void OnTriggerEnter(Collider col)
	{
		// Every entry by a Player-tagged collider starts its own HealParty run. Entering again
		// while a run is still going starts a second run alongside it.
		if (col.tag == "Player")
		{
			StartCoroutine(HealParty());
		}
	}

	/// <summary>
	/// A full run lasts 10.5 s: nine 1-second waits plus a final 1.5 s. Traced: greeting at 0 s,
	/// slot 1 lit at 2 s, slot 6 at 7 s, RestoreAll and control returned at 8 s, text hidden and
	/// slots cleared at 10.5 s.
	/// </summary>
	IEnumerator HealParty()
	{
		// Player control through FP stays off for the whole reveal. It is handed back at 8 s,
		// while the closing line is still on screen.
		p.FP.enabled =false;
		ui.GuiderText.gameObject.SetActive(true);
		// Languages 0 and 1 share the first greeting and 2 gets the second. Any other value leaves
		// GuiderText showing whatever text it held before.
		if (l == 1 || l == 0)
			ui.GuiderText.text = "Hello! Hold on just a second!";
		if(l == 2)
			ui.GuiderText.text = "¡Hola! ¡Cabo en sólo un segundo!";

		// The nurse talks for one second while the greeting appears, then returns to Idle before
		// the slots start lighting.
		nurseAnim.SetBool("Talk", true);
		nurseAnim.SetBool("Idle", false);

		yield return new WaitForSeconds (1);
		nurseAnim.SetBool("Talk", false);
		nurseAnim.SetBool("Idle", true);

		yield return new WaitForSeconds (1);

		// Slots are revealed one at a time, one second apart: slot 1 at 2 s through slot 6 at 7 s.
		// A slot whose name matches no case keeps its current material.
		Checker (1);

		yield return new WaitForSeconds (1);

		Checker (2);
		
		yield return new WaitForSeconds (1);

		Checker (3);

		yield return new WaitForSeconds (1);

		Checker (4);

		yield return new WaitForSeconds (1);

		Checker (5);

		yield return new WaitForSeconds (1);

		Checker (6);

		yield return new WaitForSeconds (1);

		// RestoreAll runs only after all six slots have been shown. The PanelSync Check and
		// CheckHealth calls come after it, so anything they read from the player is already
		// restored.
		p.RestoreAll();

		nurseAnim.SetBool("Talk", true);
		nurseAnim.SetBool("Idle", false);

		// Control and the joystick reset come back together, before the closing line. The player
		// can move during the last 2.5 s of the run.
		p.FP.enabled = true;
		p.UJ.ResetJoystick();
		ps.Check ();
		ps.CheckHealth ();
	
		ui.GuiderText.text = "Here you go, they're all set!";
		yield return new WaitForSeconds (1);
		nurseAnim.SetBool("Talk", false);
		nurseAnim.SetBool("Idle", true);
		yield return new WaitForSeconds(1.5f);
		// Hiding the text and resetting all six renderers to im._mat happen at the same moment,
		// returning the display to its idle look for the next visit.
		ui.GuiderText.gameObject.SetActive(false);
		s1.material = im._mat;
		s2.material = im._mat;
		s3.material = im._mat;
		s4.material = im._mat;
		s5.material = im._mat;
		s6.material = im._mat;

	}

	/// <summary>
	/// Maps slot number s to the matching p.SlotN name and sN renderer, then sets that renderer's
	/// material to the ImageHolder material for the name. For example, Checker(3) with p.Slot3 ==
	/// "Pidgey" sets s3.material to im.pidgey. Values of s outside 1 to 6 change nothing, and so do
	/// names, including null, that match no case.
	/// </summary>
	private void Checker(int s)
	{
		// Each of the six if-blocks lists the same 34 names. They differ only in which slot string
		// they read and which renderer they write, so a name added to one block shows only in that
		// slot.
		if (s == 1)
		{
			switch (p.Slot1)
			{
			case "Bulbasaur":
				s1.material = im.bulbasaur;
				break;

			case "Ivysaur":
				s1.material = im.ivysaur;
				break;

			case "Venusaur":
				s1.material = im.venusaur;
				break;

			case "Squirtle":
				s1.material = im.squirtle;
				break;

			case "Wartortle":
				s1.material = im.wartortle;
				break;

			case "Blastoise":
				s1.material = im.blastoise;
				break;

			case "Charmander":
				s1.material = im.charmander;
				break;

			case "Charmeleon":
				s1.material = im.charmeleon;
				break;

			case "Charizard":
				s1.material = im.charizard;
				break;

			case "Caterpie":
				s1.material = im.caterpie;
				break;

			// Material fields do not always follow the case string. This case reads im.metapad,
			// and Jigglypuff below reads im.jiggly.
			case "Metapod":
				s1.material = im.metapad;
				break;

			case "Pidgey":
				s1.material = im.pidgey;
				break;

			case "Pidgeotto":
				s1.material = im.pidgeotto;
				break;

			case "Pidgeot":
				s1.material = im.pidgeot;
				break;

			case "Rattata":
				s1.material = im.rattata;
				break;

			case "Raticate":
				s1.material = im.raticate;
				break;

			case "Spearow":
				s1.material = im.spearow;
				break;

			case "Fearow":
				s1.material = im.fearow;
				break;

			case "Ekans":
				s1.material = im.ekans;
				break;

			case "Arbok":
				s1.material = im.arbok;
				break;

			case "Pikachu":
				s1.material = im.pikachu;
				break;

			case "Nidoran":
				s1.material = im.nidoran;
				break;

			case "Nidorina":
				s1.material = im.nidorina;
				break;
				
			case "Nidoqueen":
				s1.material = im.nidoqueen;
				break;
				
			case "Jigglypuff":
				s1.material = im.jiggly;
				break;
				
			case "Zubat":
				s1.material = im.zubat;
				break;
				
			case "Geodude":
				s1.material = im.geodude;
				break;
				
			case "Graveler":
				s1.material = im.graveler;
				break;
				
			case "Abra":
				s1.material = im.abra;
				break;
				
			case "Paras":
				s1.material = im.paras;
				break;
				
			case "Onix":
				s1.material = im.onix;
				break;
				
			case "Meowth":
				s1.material = im.meowth;
				break;
				
			case "Mankey":
				s1.material = im.mankey;
				break;
				
			// Growlithe closes the list. A slot holding any other name keeps whatever material it
			// had, such as im._mat from an earlier run's reset.
			case "Growlithe":
				s1.material = im.growlithe;
				break;
			}
		}

		// This is the slot 2 block, revealed 3 s into HealParty. It reads p.Slot2 and writes s2,
		// with the same name-to-material mapping as slot 1.
		if (s == 2)
		{
			switch (p.Slot2)
			{
			case "Bulbasaur":
				s2.material = im.bulbasaur;
				break;
				
			case "Ivysaur":
				s2.material = im.ivysaur;
				break;
				
			case "Venusaur":
				s2.material = im.venusaur;
				break;
				
			case "Squirtle":
				s2.material = im.squirtle;
				break;
				
			case "Wartortle":
				s2.material = im.wartortle;
				break;
				
			case "Blastoise":
				s2.material = im.blastoise;
				break;
				
			case "Charmander":
				s2.material = im.charmander;
				break;
				
			case "Charmeleon":
				s2.material = im.charmeleon;
				break;
				
			case "Charizard":
				s2.material = im.charizard;
				break;
				
			case "Caterpie":
				s2.material = im.caterpie;
				break;
				
			case "Metapod":
				s2.material = im.metapad;
				break;
				
			case "Pidgey":
				s2.material = im.pidgey;
				break;
				
			case "Pidgeotto":
				s2.material = im.pidgeotto;
				break;
				
			case "Pidgeot":
				s2.material = im.pidgeot;
				break;
				
			case "Rattata":
				s2.material = im.rattata;
				break;
				
			case "Raticate":
				s2.material = im.raticate;
				break;
				
			case "Spearow":
				s2.material = im.spearow;
				break;
				
			case "Fearow":
				s2.material = im.fearow;
				break;
				
			case "Ekans":
				s2.material = im.ekans;
				break;
				
			case "Arbok":
				s2.material = im.arbok;
				break;
				
			case "Pikachu":
				s2.material = im.pikachu;
				break;
				
			case "Nidoran":
				s2.material = im.nidoran;
				break;
				
			case "Nidorina":
				s2.material = im.nidorina;
				break;
				
			case "Nidoqueen":
				s2.material = im.nidoqueen;
				break;
				
			case "Jigglypuff":
				s2.material = im.jiggly;
				break;
				
			case "Zubat":
				s2.material = im.zubat;
				break;
				
			case "Geodude":
				s2.material = im.geodude;
				break;
				
			case "Graveler":
				s2.material = im.graveler;
				break;
				
			case "Abra":
				s2.material = im.abra;
				break;
				
			case "Paras":
				s2.material = im.paras;
				break;
				
			case "Onix":
				s2.material = im.onix;
				break;
				
			case "Meowth":
				s2.material = im.meowth;
				break;
				
			case "Mankey":
				s2.material = im.mankey;
				break;
				
			case "Growlithe":
				s2.material = im.growlithe;
				break;
			}
		}

		// This is the slot 3 block, revealed 4 s into HealParty. It reads p.Slot3 and writes s3
		// with the same mapping.
		if (s == 3)
		{
			switch (p.Slot3)
			{
			case "Bulbasaur":
				s3.material = im.bulbasaur;
				break;
				
			case "Ivysaur":
				s3.material = im.ivysaur;
				break;
				
			case "Venusaur":
				s3.material = im.venusaur;
				break;
				
			case "Squirtle":
				s3.material = im.squirtle;
				break;
				
			case "Wartortle":
				s3.material = im.wartortle;
				break;
				
			case "Blastoise":
				s3.material = im.blastoise;
				break;
				
			case "Charmander":
				s3.material = im.charmander;
				break;
				
			case "Charmeleon":
				s3.material = im.charmeleon;
				break;
				
			case "Charizard":
				s3.material = im.charizard;
				break;
				
			case "Caterpie":
				s3.material = im.caterpie;
				break;
				
			case "Metapod":
				s3.material = im.metapad;
				break;
				
			case "Pidgey":
				s3.material = im.pidgey;
				break;
				
			case "Pidgeotto":
				s3.material = im.pidgeotto;
				break;
				
			case "Pidgeot":
				s3.material = im.pidgeot;
				break;
				
			case "Rattata":
				s3.material = im.rattata;
				break;
				
			case "Raticate":
				s3.material = im.raticate;
				break;
				
			case "Spearow":
				s3.material = im.spearow;
				break;
				
			case "Fearow":
				s3.material = im.fearow;
				break;
				
			case "Ekans":
				s3.material = im.ekans;
				break;
				
			case "Arbok":
				s3.material = im.arbok;
				break;
				
			case "Pikachu":
				s3.material = im.pikachu;
				break;
				
			case "Nidoran":
				s3.material = im.nidoran;
				break;
				
			case "Nidorina":
				s3.material = im.nidorina;
				break;
				
			case "Nidoqueen":
				s3.material = im.nidoqueen;
				break;
				
			case "Jigglypuff":
				s3.material = im.jiggly;
				break;
				
			case "Zubat":
				s3.material = im.zubat;
				break;
				
			case "Geodude":
				s3.material = im.geodude;
				break;
				
			case "Graveler":
				s3.material = im.graveler;
				break;
				
			case "Abra":
				s3.material = im.abra;
				break;
				
			case "Paras":
				s3.material = im.paras;
				break;
				
			case "Onix":
				s3.material = im.onix;
				break;
				
			case "Meowth":
				s3.material = im.meowth;
				break;
				
			case "Mankey":
				s3.material = im.mankey;
				break;
				
			case "Growlithe":
				s3.material = im.growlithe;
				break;
			}
		}
		
		// This is the slot 4 block, revealed 5 s into HealParty. It reads p.Slot4 and writes s4
		// with the same mapping.
		if (s == 4)
		{
			switch (p.Slot4)
			{
			case "Bulbasaur":
				s4.material = im.bulbasaur;
				break;
				
			case "Ivysaur":
				s4.material = im.ivysaur;
				break;
				
			case "Venusaur":
				s4.material = im.venusaur;
				break;
				
			case "Squirtle":
				s4.material = im.squirtle;
				break;
				
			case "Wartortle":
				s4.material = im.wartortle;
				break;
				
			case "Blastoise":
				s4.material = im.blastoise;
				break;
				
			case "Charmander":
				s4.material = im.charmander;
				break;
				
			case "Charmeleon":
				s4.material = im.charmeleon;
				break;
				
			case "Charizard":
				s4.material = im.charizard;
				break;
				
			case "Caterpie":
				s4.material = im.caterpie;
				break;
				
			case "Metapod":
				s4.material = im.metapad;
				break;
				
			case "Pidgey":
				s4.material = im.pidgey;
				break;
				
			case "Pidgeotto":
				s4.material = im.pidgeotto;
				break;
				
			case "Pidgeot":
				s4.material = im.pidgeot;
				break;
				
			case "Rattata":
				s4.material = im.rattata;
				break;
				
			case "Raticate":
				s4.material = im.raticate;
				break;
				
			case "Spearow":
				s4.material = im.spearow;
				break;
				
			case "Fearow":
				s4.material = im.fearow;
				break;
				
			case "Ekans":
				s4.material = im.ekans;
				break;
				
			case "Arbok":
				s4.material = im.arbok;
				break;
				
			case "Pikachu":
				s4.material = im.pikachu;
				break;
				
			case "Nidoran":
				s4.material = im.nidoran;
				break;
				
			case "Nidorina":
				s4.material = im.nidorina;
				break;
				
			case "Nidoqueen":
				s4.material = im.nidoqueen;
				break;
				
			case "Jigglypuff":
				s4.material = im.jiggly;
				break;
				
			case "Zubat":
				s4.material = im.zubat;
				break;
				
			case "Geodude":
				s4.material = im.geodude;
				break;
				
			case "Graveler":
				s4.material = im.graveler;
				break;
				
			case "Abra":
				s4.material = im.abra;
				break;
				
			case "Paras":
				s4.material = im.paras;
				break;
				
			case "Onix":
				s4.material = im.onix;
				break;
				
			case "Meowth":
				s4.material = im.meowth;
				break;
				
			case "Mankey":
				s4.material = im.mankey;
				break;
				
			case "Growlithe":
				s4.material = im.growlithe;
				break;
			}
		}

		// This is the slot 5 block, revealed 6 s into HealParty. It reads p.Slot5 and writes s5
		// with the same mapping.
		if (s == 5)
		{
			switch (p.Slot5)
			{
			case "Bulbasaur":
				s5.material = im.bulbasaur;
				break;
				
			case "Ivysaur":
				s5.material = im.ivysaur;
				break;
				
			case "Venusaur":
				s5.material = im.venusaur;
				break;
				
			case "Squirtle":
				s5.material = im.squirtle;
				break;
				
			case "Wartortle":
				s5.material = im.wartortle;
				break;
				
			case "Blastoise":
				s5.material = im.blastoise;
				break;
				
			case "Charmander":
				s5.material = im.charmander;
				break;
				
			case "Charmeleon":
				s5.material = im.charmeleon;
				break;
				
			case "Charizard":
				s5.material = im.charizard;
				break;
				
			case "Caterpie":
				s5.material = im.caterpie;
				break;
				
			case "Metapod":
				s5.material = im.metapad;
				break;
				
			case "Pidgey":
				s5.material = im.pidgey;
				break;
				
			case "Pidgeotto":
				s5.material = im.pidgeotto;
				break;
				
			case "Pidgeot":
				s5.material = im.pidgeot;
				break;
				
			case "Rattata":
				s5.material = im.rattata;
				break;
				
			case "Raticate":
				s5.material = im.raticate;
				break;
				
			case "Spearow":
				s5.material = im.spearow;
				break;
				
			case "Fearow":
				s5.material = im.fearow;
				break;
				
			case "Ekans":
				s5.material = im.ekans;
				break;
				
			case "Arbok":
				s5.material = im.arbok;
				break;
				
			case "Pikachu":
				s5.material = im.pikachu;
				break;
				
			case "Nidoran":
				s5.material = im.nidoran;
				break;
				
			case "Nidorina":
				s5.material = im.nidorina;
				break;
				
			case "Nidoqueen":
				s5.material = im.nidoqueen;
				break;
				
			case "Jigglypuff":
				s5.material = im.jiggly;
				break;
				
			case "Zubat":
				s5.material = im.zubat;
				break;
				
			case "Geodude":
				s5.material = im.geodude;
				break;
				
			case "Graveler":
				s5.material = im.graveler;
				break;
				
			case "Abra":
				s5.material = im.abra;
				break;
				
			case "Paras":
				s5.material = im.paras;
				break;
				
			case "Onix":
				s5.material = im.onix;
				break;
				
			case "Meowth":
				s5.material = im.meowth;
				break;
				
			case "Mankey":
				s5.material = im.mankey;
				break;
				
			case "Growlithe":
				s5.material = im.growlithe;
				break;
			}
		}
		
		// This is the slot 6 block, the last revealed at 7 s. One second later, HealParty calls
		// RestoreAll.
		if (s == 6)
		{
			switch (p.Slot6)
			{
			case "Bulbasaur":
				s6.material = im.bulbasaur;
				break;
				
			case "Ivysaur":
				s6.material = im.ivysaur;
				break;
				
			case "Venusaur":
				s6.material = im.venusaur;
				break;
				
			case "Squirtle":
				s6.material = im.squirtle;
				break;
				
			case "Wartortle":
				s6.material = im.wartortle;
				break;
				
			case "Blastoise":
				s6.material = im.blastoise;
				break;
				
			case "Charmander":
				s6.material = im.charmander;
				break;
				
			case "Charmeleon":
				s6.material = im.charmeleon;
				break;
				
			case "Charizard":
				s6.material = im.charizard;
				break;
				
			case "Caterpie":
				s6.material = im.caterpie;
				break;
				
			case "Metapod":
				s6.material = im.metapad;
				break;
				
			case "Pidgey":
				s6.material = im.pidgey;
				break;
				
			case "Pidgeotto":
				s6.material = im.pidgeotto;
				break;
				
			case "Pidgeot":
				s6.material = im.pidgeot;
				break;
				
			case "Rattata":
				s6.material = im.rattata;
				break;
				
			case "Raticate":
				s6.material = im.raticate;
				break;
				
			case "Spearow":
				s6.material = im.spearow;
				break;
				
			case "Fearow":
				s6.material = im.fearow;
				break;
				
			case "Ekans":
				s6.material = im.ekans;
				break;
				
			case "Arbok":
				s6.material = im.arbok;
				break;
				
			case "Pikachu":
				s6.material = im.pikachu;
				break;
				
			case "Nidoran":
				s6.material = im.nidoran;
				break;
				
			case "Nidorina":
				s6.material = im.nidorina;
				break;
				
			case "Nidoqueen":
				s6.material = im.nidoqueen;
				break;
				
			case "Jigglypuff":
				s6.material = im.jiggly;
				break;
				
			case "Zubat":
				s6.material = im.zubat;
				break;
				
			case "Geodude":
				s6.material = im.geodude;
				break;
				
			case "Graveler":
				s6.material = im.graveler;
				break;
				
			case "Abra":
				s6.material = im.abra;
				break;
				
			case "Paras":
				s6.material = im.paras;
				break;
				
			case "Onix":
				s6.material = im.onix;
				break;
				
			case "Meowth":
				s6.material = im.meowth;
				break;
				
			case "Mankey":
				s6.material = im.mankey;
				break;
				
			// This is the final case of the final block. Because s matches at most one if-block,
			// each Checker call sets at most one renderer.
			case "Growlithe":
				s6.material = im.growlithe;
				break;
			}
		}

	}
}
