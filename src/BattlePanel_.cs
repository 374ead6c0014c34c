/*
 * Runs the player's battle command panel in a networked match. It fills the four move buttons from
 * the move list, polls the opponent's Photon custom properties each second to show their status,
 * and turns a chosen move or potion into a "Ready" property for the local player plus a coroutine
 * started on the move list. Potion counts live in the SIS player database; using one lowers the
 * count, heals the current creature up to its max health, saves that health under the creature
 * name plus "Health", and sends the healed amount to the opponent by RPC. After any move or potion
 * the panel deactivates itself, and reactivating it refreshes the move buttons.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using ExitGames.Client.Photon;
using System.Collections.Generic;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public class BattlePanel_ : Photon.MonoBehaviour {

	public GameObject totalPanel, bagPanel, pokemonPanel, enemyPanel;
	public Button RunButton, SwitchButton;
	public Image blk;
	public Text guiderText,move1Txt, move2Txt, move3Txt, move4Txt, battleText;
	public Text potionTxt, superpotionTxt, extremepotionTxt, maxpotionTxt;
	/// <summary>
	/// mL and e are found in Awake only when not already assigned.
	/// </summary>
	[HideInInspector] public BattleMoveList mL;
	[HideInInspector] public BattleExecuter e;
	public BattlePlayer pl;
	[HideInInspector] public bool EnemyReady;
	public AudioBattle aS;
	BattleUI ui;
	BattleManager M;
	[HideInInspector]public MoveImageUpdater mui;

	/// <summary>
	/// Each scene lookup runs only for an unassigned field, while mui is always read from this
	/// object. FightOpen needs both mL and mui, so this must run before it.
	/// </summary>
	void Awake(){
		if (ui == null) {
			ui = FindObjectOfType<BattleUI> ();
		}
		if (M == null) {
			M = FindObjectOfType<BattleManager> ();
		}
		if (mL == null) {
			mL = FindObjectOfType<BattleMoveList> ();
		}
		if (e == null) {
			e = FindObjectOfType<BattleExecuter> ();
		}
		mui = gameObject.GetComponent<MoveImageUpdater> ();
	}

	/// <summary>
	/// pl falls back to the battle manager's player. Unity calls OnEnable between Awake and Start,
	/// so on first activation FightOpen runs twice.
	/// </summary>
	void Start () {
		if(pl == null){
			pl = M.p;
		}
		FightOpen ();
	}

	/// <summary>
	/// The casts unbox, so both "Changing" and "Ready" must already be set as bools on the
	/// opponent. The checks run in order, so a changing, not-ready opponent ends on red "Not Ready"
	/// while the battle text still says they are changing.
	/// </summary>
	void CheckStatus(){
		if ((bool)pl.EnemyPV.owner.customProperties ["Changing"] == true) {
			mL.bttleTxt.text = "Enemy Changing, Hold On";
			ui.EnemyStatusText.text = "Choosing Pixelmon";
			ui.EnemyStatusText.color = Color.yellow;
		}
		if ((bool)pl.EnemyPV.owner.customProperties ["Ready"] == false) {
			ui.EnemyStatusText.text = "Not Ready";
			ui.EnemyStatusText.color = Color.red;
		}
		if ((bool)pl.EnemyPV.owner.customProperties ["Ready"] == true && (bool)pl.EnemyPV.owner.customProperties ["Changing"] == false) {
			ui.EnemyStatusText.text = "Ready";
			ui.EnemyStatusText.color = Color.green;
			ui.EnemyStatusText.GetComponent<Animator> ().Play ("StatusText");
		}

	}

	/// <summary>
	/// CancelInvoke first keeps repeated enabling from stacking polls; the first poll runs at once,
	/// then every second.
	/// </summary>
	void OnEnable(){
		FightOpen ();
		CancelInvoke ("CheckStatus");
		InvokeRepeating ("CheckStatus", 0, 1f);
	}

	/// <summary>
	/// Move 1 is never disabled here; slots 2 to 4 are disabled when their move name is null or
	/// empty, so a creature with two moves leaves buttons 3 and 4 inactive.
	/// </summary>
	public void FightOpen(){
		move1Txt.text = mL.Move1;
		move2Txt.text = mL.Move2;
		move3Txt.text = mL.Move3;
		move4Txt.text = mL.Move4;

		if (string.IsNullOrEmpty(mL.Move2)) {
			move2Txt.GetComponentInParent<Button> ().interactable = false;
		} else {
			move2Txt.GetComponentInParent<Button> ().interactable = true;
		}

		if (string.IsNullOrEmpty(mL.Move3)) {
			move3Txt.GetComponentInParent<Button> ().interactable = false;
		} else {
			move3Txt.GetComponentInParent<Button> ().interactable = true;
		}

		if (string.IsNullOrEmpty(mL.Move4)) {
			move4Txt.GetComponentInParent<Button> ().interactable = false;
		} else {
			move4Txt.GetComponentInParent<Button> ().interactable = true;
		}
		mui.UpdateCraftIMG ();
	}	

	public void SwitchPokemon(){
		pokemonPanel.SetActive (true);
		M.SFX.PlayOneShot (M.aS.SFX1);
	}

	/// <summary>
	/// The index becomes a slot key, so 2 gives "Slot2".
	/// </summary>
	public void ChangePokemon(int i){
		pl.SwitchPokemon ("Slot" + i);
	}

	/// <summary>
	/// An id outside 1 to 4 adds no "CurrentMove", and only "Ready" is sent. The opponent's
	/// "TempWait" flag picks which move-list coroutine runs.
	/// </summary>
	public void Fight(int id){
		Hashtable h = new Hashtable {{ "Ready", true } };

		switch (id)
		{
		case 1: h.Add("CurrentMove", mL.Move1);
			break;
		case 2: h.Add("CurrentMove", mL.Move2);
			break;
		case 3: h.Add("CurrentMove", mL.Move3);
			break;
		case 4: h.Add("CurrentMove", mL.Move4);
			break;

		}

		PhotonNetwork.player.SetCustomProperties (h);
		if ((bool)mL.EnemyPV.owner.customProperties ["TempWait"] == false) {
			mL.StartCoroutine (mL.WaitAttack (id));
		}else{
			mL.StartCoroutine (mL.UseMove2 (id));
		}
		Close ();
	}

	/// <summary>
	/// A count of zero or below disables its button, but the label still shows the stored number.
	/// </summary>
	void CheckPotionAmounts(){
		int pot = SIS.DBManager.GetPlayerData ("potion").AsInt;
		int suppot = SIS.DBManager.GetPlayerData ("superpotion").AsInt;
		int extpot = SIS.DBManager.GetPlayerData ("extremepotion").AsInt;
		int maxpot = SIS.DBManager.GetPlayerData ("maxpotion").AsInt;
		if (pot <= 0) {
			ui.PotionBttn.interactable = false;
		} else {
			ui.PotionBttn.interactable = true;
		}
		if (suppot <= 0) {
			ui.SuperPotion.interactable = false;
		} else {
			ui.SuperPotion.interactable = true;
		}
		if (extpot <= 0) {
			ui.extremPotion.interactable = false;
		} else {
			ui.extremPotion.interactable = true;
		}
		if (maxpot <= 0) {
			ui.Maxpotion.interactable = false;
		} else {
			ui.Maxpotion.interactable = true;
		}
		potionTxt.text = pot.ToString ();
		superpotionTxt.text = suppot.ToString ();
		extremepotionTxt.text = extpot.ToString ();
		maxpotionTxt.text = maxpot.ToString ();
	}

	/// <summary>
	/// The enemy panel is hidden at once, while Bagx is still fading.
	/// </summary>
	public void Bag(int i){
		StartCoroutine (Bagx (i));
		enemyPanel.SetActive (false);
		M.SFX.PlayOneShot (aS.BagNoise);
	}
	public void Inc(int i){
		StartCoroutine (Potion (i));
		M.SFX.PlayOneShot (aS.BagNoise);
	}

	/// <summary>
	/// Yielding null first delays all work by one frame.
	/// </summary>
	public IEnumerator Potion(int i){

		yield return null;

		// Max health is computed from the creature name and its saved level; it is the cap for
		// every heal below.
		float mx = PokemonStats.MaxHealth (pl.currentPokemon, ZPlayerPrefs.GetInt (pl.currentPokemon + "Level"));
		int pot = SIS.DBManager.GetPlayerData ("potion").AsInt;
		int suppot = SIS.DBManager.GetPlayerData ("superpotion").AsInt;
		int extpot = SIS.DBManager.GetPlayerData ("extremepotion").AsInt;
		int maxpot = SIS.DBManager.GetPlayerData ("maxpotion").AsInt;

		// A stored super potion count of -1 is reset to 0, but suppot keeps -1 for this call, so
		// case 2 heals nothing.
		if (suppot == -1) {
			SIS.DBManager.SetPlayerData ("superpotion", new SimpleJSON.JSONData (suppot + 1));
		}
		// Every case fades to black for half a second and closes the bag even when the count is
		// zero; healing, messaging and closing the panel happen only when a potion is left.
		switch (i) {
		case 1:
			{
				blk.color = Color.black;
				blk.CrossFadeAlpha (1, 0.5f, false);
				yield return new WaitForSeconds (.5f);
				blk.CrossFadeAlpha (0, 0.5f, false);
				bagPanel.SetActive (false);
				if (pot > 0) {

					SIS.DBManager.SetPlayerData ("potion", new SimpleJSON.JSONData (pot - 1));
					mL.Stat_.CurrentVal += 10;
					// Example: with max 60 and current 55, adding 10 gives 65, which is clamped to
					// 60 before the bar and the save get it.
					e.cH.currentHealth += 10;
					if (e.cH.currentHealth > mx) {
						e.cH.currentHealth = mx;
					}
					mL.Stat_.CH_CURRENT (e.cH.currentHealth, mx);
					ZPlayerPrefs.SetFloat (pl.currentPokemon + "Health", e.cH.currentHealth);
					if (ZPlayerPrefs.GetFloat (pl.currentPokemon + "Health") > mx) {
						ZPlayerPrefs.SetFloat (pl.currentPokemon + "Health", mx);
					}
					// The opponent is sent the flat 10, not the clamped gain.
					mL.EnemyPV.RPC ("RestoreEnemyHealth", mL.EnemyPV.owner, 10f);
					// "Potion" marks this turn as a heal, and AfterRestore continues the turn on
					// the move list.
					Hashtable h = new Hashtable { { "Ready", true },{ "Potion", true } };
					PhotonNetwork.player.SetCustomProperties (h);
					mL.StartCoroutine (mL.AfterRestore ());
					Close ();
				}
			}
			break;
		case 2:
			{
				blk.color = Color.black;
				blk.CrossFadeAlpha (1, 0.5f, false);
				yield return new WaitForSeconds (.5f);
				blk.CrossFadeAlpha (0, 0.5f, false);
				bagPanel.SetActive (false);
				if (suppot > 0) {
					SIS.DBManager.SetPlayerData ("superpotion", new SimpleJSON.JSONData (suppot - 1));
					mL.Stat_.CurrentVal += 20;
					e.cH.currentHealth += 20;
					if (e.cH.currentHealth > mx) {
						e.cH.currentHealth = mx;
					}
					mL.Stat_.CH_CURRENT (e.cH.currentHealth, mx);
					ZPlayerPrefs.SetFloat (pl.currentPokemon + "Health", e.cH.currentHealth);
					if (ZPlayerPrefs.GetFloat (pl.currentPokemon + "Health") > mx) {
						ZPlayerPrefs.SetFloat (pl.currentPokemon + "Health", mx);
					}
					mL.EnemyPV.RPC ("RestoreEnemyHealth", mL.EnemyPV.owner, 20f);
					Hashtable h = new Hashtable { { "Ready", true },{ "Potion", true } };
					PhotonNetwork.player.SetCustomProperties (h);
					mL.StartCoroutine (mL.AfterRestore ());
					Close();
				} 
			}
			break;
		case 3:
			{
				blk.color = Color.black;
				blk.CrossFadeAlpha (1, 0.5f, false);
				yield return new WaitForSeconds (.5f);
				blk.CrossFadeAlpha (0, 0.5f, false);
				bagPanel.SetActive (false);
				if (extpot > 0) {
					SIS.DBManager.SetPlayerData ("extremepotion", new SimpleJSON.JSONData (extpot - 1));
					mL.Stat_.CurrentVal += 50;
					e.cH.currentHealth += 50;
					if (e.cH.currentHealth > mx) {
						e.cH.currentHealth = mx;
					}
					mL.Stat_.CH_CURRENT (e.cH.currentHealth, mx);
					ZPlayerPrefs.SetFloat (pl.currentPokemon + "Health", e.cH.currentHealth);
					if (ZPlayerPrefs.GetFloat (pl.currentPokemon + "Health") > mx) {
						ZPlayerPrefs.SetFloat (pl.currentPokemon + "Health", mx);
					}
					mL.EnemyPV.RPC ("RestoreEnemyHealth", mL.EnemyPV.owner, 50f);
					Hashtable h = new Hashtable { { "Ready", true },{ "Potion", true } };
					PhotonNetwork.player.SetCustomProperties (h);
					mL.StartCoroutine (mL.AfterRestore ());
					Close ();
				}
			}
			break;
		case 4:
			{
				blk.color = Color.black;
				blk.CrossFadeAlpha (1, 0.5f, false);
				yield return new WaitForSeconds (.5f);
				blk.CrossFadeAlpha (0, 0.5f, false);
				bagPanel.SetActive (false);
				if (maxpot > 0) {
					SIS.DBManager.SetPlayerData ("maxpotion", new SimpleJSON.JSONData (maxpot - 1));
					// A max potion sets health straight to the cap, uses CH instead of CH_CURRENT,
					// and sends mx itself by RPC.
					e.cH.currentHealth = mx;
					mL.Stat_.CH (mx);
					ZPlayerPrefs.SetFloat (pl.currentPokemon + "Health", e.cH.currentHealth);
					if (ZPlayerPrefs.GetFloat (pl.currentPokemon + "Health") > mx) {
						ZPlayerPrefs.SetFloat (pl.currentPokemon + "Health", mx);
					}
					mL.EnemyPV.RPC ("RestoreEnemyHealth", mL.EnemyPV.owner, mx);
					Hashtable h = new Hashtable { { "Ready", true },{ "Potion", true } };
					PhotonNetwork.player.SetCustomProperties (h);
					mL.StartCoroutine (mL.AfterRestore ());
					Close ();
				}
			}
			break;
		}
	}

	/// <summary>
	/// Option 1 opens the bag after the fade; option 2 closes it and brings the enemy panel back.
	/// Both refresh the counts. Any other value does nothing, leaving the enemy panel hidden by
	/// Bag.
	/// </summary>
	public IEnumerator Bagx(int i){

		if (i == 1) {
			blk.color = Color.black;
			blk.CrossFadeAlpha (1, 0.5f, false);
			yield return new WaitForSeconds (.5f);
			blk.CrossFadeAlpha (0, 0.5f, false);
			bagPanel.SetActive (true);
			CheckPotionAmounts ();
		}else if(i == 2) {
			blk.color = Color.black;
			blk.CrossFadeAlpha (1, 0.5f, false);
			yield return new WaitForSeconds (.5f);
			blk.CrossFadeAlpha (0, 0.5f, false);
			bagPanel.SetActive (false);
			CheckPotionAmounts ();
			enemyPanel.SetActive (true);
		}
	}

	/// <summary>
	/// Deactivating the panel means the next activation runs OnEnable again, which refreshes the
	/// moves and restarts polling.
	/// </summary>
	public void Close(){
		gameObject.SetActive (false);
	}
}
