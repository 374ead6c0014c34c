/*
 * Runs one player's side of a networked one-on-one battle. Each frame a 7-unit raycast from the
 * camera looks for another player. On a hit it sends that player this party's names, levels and
 * health by RPC and shows a send-request button. The challenged player answers through a popup.
 * Both sides coordinate through Photon player custom properties such as Ready, Battle, RequestSent
 * and Lost, which each side sets on itself or on the opponent and polls in coroutines. Once a
 * battle is accepted, EngageBattle on each side plays the intro, spawns the biome scene and shows
 * both active creatures through CheckPokemon and CheckEnemyPokemon, and ReturnFromBattle later
 * restores the overworld and clears the flags.
 */
using UnityEngine;
using System.Collections;
using ExitGames.Client.Photon;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Linq;
using Hashtable = ExitGames.Client.Photon.Hashtable;

/// <summary>
/// One instance sits on each networked player object. Only the instance whose photonView is local
/// (isMine) drives input, UI and its owner's properties. RPCs are addressed to EnemyPV.owner, so
/// they run on the opponent's client, on that client's own object, where isMine is true.
/// </summary>
public class BattlePlayer : Photon.MonoBehaviour
{
    #region HOW IT WORKS 
    /// Local player will search for other players (the C programmer in me thinks an array would've been sufficient : shrug)
    /// if a player is found (and ready) send request to them (if the other player is also looking for a battle assign the new PhotonView "EnemyPV"
    /// (the new target of the player) to the requesters "EnemyPV"
    /// 
    /// Enemy player will receive a popup asking whether or not they want to accept or decline the battle request
    /// If accepted assign EnemyPV (the new target of the player) to the requesters "EnemyPV" 
    /// and accept the battle request
    /// 
    ///  BATTLE STARTS
    #endregion
    #region Properties
    public class Properties
    {
        /// <summary>
        /// Keys and values for Photon player custom properties. RequestSent is used both as a key
        /// and as its own "pending" value; Accepted and Denied are the other values stored under
        /// that key. The value of Enggaged is spelled differently from its name, so compare against
        /// the constant rather than a literal.
        /// </summary>
        public const string RequestSent = "RequestSent";
        public const string Accepted = "Accepted";
        public const string Denied = "Denied";
        public const string Changing = "Changing";
        public const string TempWait = "TempWait";
        public const string Enggaged = "Engaged";
        public const string Battle = "Battling";
        public const string Potion = "Potion";
        public const string Ready = "Ready";
        public const string First = "First";
        public const string Lost = "Lost";

        /// <summary>
        /// Character identifiers compared against Character and EnemyCharacter to pick sprites in
        /// the switches below. The values must match what is stored under the "Character" pref and
        /// what RecievePokemon delivers, or no sprite is assigned.
        /// </summary>
        public const string Red = "Red";
        public const string Oak = "Oak"; 
        public const string Gary = "Gary"; 
        public const string Anna = "Anna"; 
        public const string Dude1 = "Dude1"; 
        public const string Brock = "Brock"; 
    }
    #endregion
    BattleController BC;
    BattleMoveList ML;
    private EnemyData ED;
    private BattleExecuter E;
    BattleManager M;
    AudioBattle aS;
    private RaycastHit hit;
    public BattleTrainer T;
    public DontShow D;
    public PokemonHolder PH;
    /// <summary>
    /// The opponent's player PhotonView. It is set by the raycast in Update, by RecieveRequest or
    /// by AcceptBattle, read by almost every battle step, and set to null at the start of
    /// ReturnFromBattle.
    /// </summary>
    public PhotonView EnemyPV;
    [HideInInspector]
    public BattleUI ui;
    [HideInInspector]
    public BattlePanel_ bp;
    /// <summary>
    /// Language selector read from the "Language" pref in MaxPokemonHealth. Value 2 selects the
    /// alternate texts. Values 0 and 1 select the default texts in most branches, but a few
    /// branches only handle 1 and 2.
    /// </summary>
    private int l;
    /// <summary>
    /// Owner id of the player most recently hit by the raycast in Update.
    /// </summary>
    private int PVID;
    public GameObject cam;

    /// <summary>
    /// Music choices loaded from prefs in MaxPokemonHealth; an unset value of 0 is replaced with 1
    /// there.
    /// </summary>
    private int BackgroundSong, BattleSong;

    /// <summary>
    /// Character is this player's own, read from the "Character" pref. EnemyCharacter arrives from
    /// the opponent through RecievePokemon and drives the opponent's sprites.
    /// </summary>
    private string Character, EnemyCharacter;
   
    /// <summary>
    /// Scene object of this player's active creature, assigned by ChangeCurrentPokemon and hidden
    /// when SwitchPokemon swaps creatures.
    /// </summary>
    [HideInInspector]
    public GameObject currentPokemonGO;
    [HideInInspector]
    public Pokemon currentPokemonClass;
    

    /// <summary>
    /// Only Castle builds a battle scene in EngageBattle; the Field case does nothing there.
    /// </summary>
    public BiomeType currentBiome;
    /// <summary>
    /// Species names loaded from the Slot1 to Slot6 prefs, where an empty string marks an unused
    /// slot. currentPokemon holds the name in play, defaults to Slot1, and is used as the prefix of
    /// the "&lt;name&gt;Health" pref.
    /// </summary>
    public string currentPokemon;
    public string Slot1;
    public string Slot2;
    public string Slot3;
    public string Slot4;
    public string Slot5;
    public string Slot6;

    public enum BiomeType
    {
        Field,
        Castle
    }
    /// <summary>
    /// CheckComponents must run first, because the later steps and MaxPokemonHealth use the objects
    /// it looks up.
    /// </summary>
    void Start()
    {
        CheckComponents();
        if (BC == null)
        { BC = GetComponent<BattleController>(); }
        BC.enabled = true;

        // Seeds every flag that Update and the coroutines later cast straight to bool or string,
        // so those casts find values rather than nulls. First is not seeded here; AcceptBattle and
        // ReturnFromBattle set it.
        Hashtable theProperties = new Hashtable();
        theProperties.Add(Properties.Ready, false);
        theProperties.Add(Properties.Lost, false);
        theProperties.Add(Properties.Changing, false);
        theProperties.Add(Properties.TempWait, false);
        theProperties.Add(Properties.Potion, false);
        theProperties.Add(Properties.Battle, false);
        theProperties.Add(Properties.RequestSent, string.Empty);
        // Only the owning instance writes its player's properties. Remote copies of this object
        // would otherwise overwrite the local player's flags with these defaults.
        if (photonView.isMine)
        {
            PhotonNetwork.player.SetCustomProperties(theProperties);
        }
        MaxPokemonHealth();
    }

    /// <summary>
    /// Looks for a challengeable player every frame. When the ray hits a Player-tagged object while
    /// neither side has lost or is already battling, it sends the three data RPCs and shows the
    /// request button. This repeats on every frame the opponent stays in view and both stay idle.
    /// </summary>
    void Update()
    {
        // TransformDirection turns the camera-local forward vector into world space. Only its
        // direction matters, because the raycast below limits the distance to 7.
        Vector3 fwd = cam.transform.TransformDirection(new Vector3(0, 0, 7));
        if (Physics.Raycast(cam.transform.position, fwd, out hit, 7))
        {
            if (hit.transform.tag == "Player")
            {
                // Every copy casts the ray, but only the owning instance acts on a hit. The Lost
                // and Battle casts rely on the defaults seeded in Start.
                if ((photonView.isMine && (bool)PhotonNetwork.player.customProperties[Properties.Lost] == false) && (bool)PhotonNetwork.player.customProperties[Properties.Battle] == false)
                {

                    PhotonView hitPv = hit.transform.GetComponent<PhotonView>();

                    // Uses the parent's view when the hit view isn't tagged Player but has a
                    // parent, so the opponent is the root player view. Otherwise the hit view
                    // itself is used.
                    if (hitPv.tag != "Player" && hitPv.transform.parent != null)
                    {
                        EnemyPV = hitPv.transform.parent.GetComponent<PhotonView>();
                    }
                    else
                    {
                        EnemyPV = hitPv;
                    }
                    PVID = EnemyPV.ownerId;
                    // The opponent's own Lost and Battle flags gate the exchange, so a player who
                    // has lost or is mid-battle receives no data.
                    if ((bool)EnemyPV.owner.customProperties[Properties.Lost] == false && (bool)EnemyPV.owner.customProperties[Properties.Battle] == false)
                    {
                        // These RPCs fill the opponent's EnemyData with this party in a fixed
                        // order: names, active creature and character, then levels, then health.
                        // RecieveHealth computes max health from the names and levels already
                        // received, so keep this order.
                        EnemyPV.RPC("RecievePokemon", EnemyPV.owner, Slot1, Slot2, Slot3, Slot4, Slot5, Slot6, currentPokemon, Character);
                        EnemyPV.RPC("RecieveLevel", EnemyPV.owner, T.Slot1Level, T.Slot2Level, T.Slot3Level, T.Slot4Level, T.Slot5Level, T.Slot6Level);
                        EnemyPV.RPC("RecieveHealth", EnemyPV.owner, T.Slot1Health, T.Slot2Health, T.Slot3Health, T.Slot4Health, T.Slot5Health, T.Slot6Health);

                        ui.SendRequestBttn.gameObject.SetActive(true);
                        // Plays a random clip from aS.voices; Random.Range with an int upper bound
                        // excludes that bound, so any index is valid.
                        M.SFX.PlayOneShot(aS.voices[UnityEngine.Random.Range(0, aS.voices.Length)]);
                    }
                }
            }
        }

    }

    /// <summary>
    /// Button handler for the request button. It sends the challenge with this player's name, view
    /// id and the stored loss and win counts, marks the opponent's RequestSent as pending, swaps
    /// the button for the waiting text and starts Requesting. It does nothing until the raycast has
    /// found an opponent.
    /// </summary>
    public void SendRequestListener ()
    {
        if (EnemyPV != null)
        {
            EnemyPV.RPC("RecieveRequest", EnemyPV.owner, PhotonNetwork.player.name, photonView.viewID, ZPlayerPrefs.GetInt("Loss"), ZPlayerPrefs.GetInt("Wins"));
            Hashtable CP = new Hashtable();
            // Writes to the opponent's player properties, not our own. Requesting treats this
            // value as pending until the opponent overwrites it with Accepted or Denied.
            CP.Add(Properties.RequestSent, Properties.RequestSent);
            EnemyPV.owner.SetCustomProperties(CP);

            ui.SendRequestBttn.gameObject.SetActive(false);

            ui.WaitingTxt.gameObject.SetActive(true);
            // The text must be active before CrossFadeAlpha, and the fade to full alpha undoes any
            // earlier fade-out from a previous request.
            ui.WaitingTxt.CrossFadeAlpha(1, 1, false);

            StartCoroutine(Requesting(EnemyPV));
        }
    }

    /// <summary>
    /// Polls the opponent's RequestSent once per frame while it still holds the pending value. When
    /// it changes, the coroutine shows the outcome for 2 seconds, fades it over 1 second and hides
    /// it. If the value becomes anything other than Denied or Accepted, neither branch runs and the
    /// waiting text stays up.
    /// </summary>
    IEnumerator Requesting(PhotonView pv)
    {
        while ((string)pv.owner.customProperties[Properties.RequestSent] == Properties.RequestSent)
        {
            // The text is reassigned on every frame of the wait. With l equal to 0, neither branch
            // runs and the text keeps whatever it last showed.
            if (l == 1)
            {
                ui.WaitingTxt.text = "Waiting for response";
                ui.WaitingTxt.color = Color.white;
            }
            else if (l == 2)
            {
                ui.WaitingTxt.text = "A la espera de respuesta";
                ui.WaitingTxt.color = Color.white;
            }
            yield return null;
        }
        // On denial, clears the opponent's RequestSent back to empty and our Battle flag to false
        // after the message. This lets either player start a new exchange from the raycast.
        if ((string)pv.owner.customProperties[Properties.RequestSent] == Properties.Denied)
        {
            if (l == 1 || l == 0)
            {
                ui.WaitingTxt.text = Properties.Denied + "!";
            }
            else if (l == 2)
            {
                ui.WaitingTxt.text = "Negó";
            }

            ui.WaitingTxt.color = Color.red;
            yield return new WaitForSeconds(2);
            ui.WaitingTxt.CrossFadeAlpha(0, 1, false);
            yield return new WaitForSeconds(1);
            ui.WaitingTxt.gameObject.SetActive(false);
            // The opponent's DenyBattle left Denied in their own RequestSent, so resetting it here
            // is what returns their property to idle.
            Hashtable theProperties = new Hashtable();
            theProperties.Add(Properties.RequestSent, string.Empty);
            EnemyPV.owner.SetCustomProperties(theProperties);
            theProperties = new Hashtable();
            theProperties.Add(Properties.Battle, false);
            PhotonNetwork.player.SetCustomProperties(theProperties);

        }

        // On acceptance only the message changes here. The battle itself starts when the
        // accepter's EngageBattle sends this player the AcceptBattle RPC.
        if ((string)pv.owner.customProperties[Properties.RequestSent] == Properties.Accepted)
        {

            print("ACCEPTED");
            if (l == 1 || l == 0)
            {
                ui.WaitingTxt.text = Properties.Accepted + "!";
            }
            else if (l == 2)
            {
                ui.WaitingTxt.text = "Aceptado!";
            }

            ui.WaitingTxt.color = Color.green;
            yield return new WaitForSeconds(2);
            ui.WaitingTxt.CrossFadeAlpha(0, 1, false);
            yield return new WaitForSeconds(1);
            ui.WaitingTxt.gameObject.SetActive(false);

        }
    }

    /// <summary>
    /// Runs on the challenged player's client. It first flags the local player as battling, which
    /// stops new raycast exchanges. Then, on the owning instance, it finds the sender's view,
    /// answers with this party's data and fills the popup with the sender's name, record and
    /// sprite.
    /// </summary>
    [PunRPC]
    void RecieveRequest(string plName, int senderID, int loses, int wins)
    {
        Hashtable name = new Hashtable();
        name.Add(Properties.Battle, true);
        PhotonNetwork.player.SetCustomProperties(name);

        if (photonView.isMine)
        {
            CheckComponents();
            T.UpdateData();
            // Looks up the sender's view by the id sent with the request. If it can't be found,
            // EnemyPV keeps whatever the raycast last assigned.
            if (PhotonView.Find(senderID) != null)
            {
                PhotonView senderPV = PhotonView.Find(senderID);
                EnemyPV = senderPV;
                // Sent in the same names, levels, health order as in Update, so the requester can
                // compute max health for this party.
                senderPV.RPC("RecievePokemon", senderPV.owner, Slot1, Slot2, Slot3, Slot4, Slot5, Slot6, currentPokemon, Character);
                senderPV.RPC("RecieveLevel", senderPV.owner, T.Slot1Level, T.Slot2Level, T.Slot3Level, T.Slot4Level, T.Slot5Level, T.Slot6Level);
                senderPV.RPC("RecieveHealth", senderPV.owner, T.Slot1Health, T.Slot2Health, T.Slot3Health, T.Slot4Health, T.Slot5Health, T.Slot6Health);
            }
            else
            {
                print("PV is still null");
            }
            // The popup opens only once the sender's party has arrived through RecievePokemon,
            // which fills slot 1, and an opponent view is known.
            if (ED.TrainerSlot1 != string.Empty)
            {
                if (EnemyPV != null)
                {
                    ui.RequestPanel.SetActive(true);
                    ui.EnemySlider.gameObject.SetActive(true);
                    ui.EnemyName2.text = "Name : " + plName;
                    if (l == 1)
                    {
                        ui.RequesterName.text = plName + " wants to battle!";
                    }
                    else if (l == 2)
                    {
                        ui.RequesterName.text = plName + " quiere batalla!";
                    }
                    // Handlers are added on every request. AcceptRequest, DenyBattle and
                    // AcceptBattle each remove all of them when the request is answered.
                    ui.AcceptButton.onClick.AddListener(() => AcceptRequest());
                    ui.DenyButon.onClick.AddListener(() => DenyRequest());
                }
                else
                {
                    print("ENEMYPV is null");
                }
            }

            // Integer division truncates the ratio: 7 wins and 2 losses show 3, and 1 win with 2
            // losses shows 0. With no losses, the win count is shown as the ratio, which also
            // avoids dividing by zero.
            int Ratio = 0;
            if (loses == 0)
            {
                Ratio = wins;
            }
            else
            {
                Ratio = (wins / loses);
            }

            // In this block, any l other than 0 or 1 gets the alternate texts. The popup title
            // above sets text only for 1 and 2.
            if (l == 1 || l == 0)
            {
                ui.EnemyWins.text = "Wins : " + wins.ToString();
                ui.EnemyLoss.text = "Losses : " + loses.ToString();
                ui.RatioTxt.text = "Ratio : " + Ratio.ToString();
            }
            else
            {
                ui.EnemyWins.text = "Gana : " + wins.ToString();
                ui.EnemyLoss.text = "Pérdidas : " + loses.ToString();
                ui.RatioTxt.text = "Proporción : " + Ratio.ToString();
            }

            // EnemyCharacter was filled by the sender's RecievePokemon, which the sender's Update
            // sent before the request. A name matching no case leaves the sprite unchanged.
            switch (EnemyCharacter)
            {
                case Properties.Red:
                    ui.EnemyIMG2.sprite = ui.Red;
                    break;
                case Properties.Gary:
                    ui.EnemyIMG2.sprite = ui.Gary;
                    break;
                case Properties.Oak:
                    ui.EnemyIMG2.sprite = ui.Oak;
                    break;
                case Properties.Anna:
                    ui.EnemyIMG2.sprite = ui.Anna;
                    break;
                case Properties.Dude1:
                    ui.EnemyIMG2.sprite = ui.Dude1;
                    break;
                case Properties.Brock:
                    ui.EnemyIMG2.sprite = ui.Brock;
                    break;
            }

        }
    }

    /// <summary>
    /// Handler for the popup's accept button. It removes both handlers, starts EngageBattle, hides
    /// the popup and sets this player's RequestSent to Accepted, which the requester's Requesting
    /// loop is polling for.
    /// </summary>
    private void AcceptRequest()
    {
        ui.AcceptButton.onClick.RemoveAllListeners();
        ui.DenyButon.onClick.RemoveAllListeners();

        // EngageBattle runs synchronously up to its first yield. The AcceptBattle RPC therefore
        // goes out before RequestSent becomes Accepted below, and the coroutine's final check,
        // which runs after its waits, clears that Accepted value.
        StartCoroutine(EngageBattle());

        ui.EnemySlider.SetActive(false);
        ui.RequestPanel.SetActive(false);

        Hashtable theProperties = new Hashtable();
        theProperties.Add(Properties.RequestSent, Properties.Accepted);
        PhotonNetwork.player.SetCustomProperties(theProperties);
    }

    private void DenyRequest()
    {
        StartCoroutine(DenyBattle());
    }

    /// <summary>
    /// Hides the popup and sets this player's RequestSent to Denied for the requester's loop to
    /// read. After 2 seconds it clears this player's Battle flag so raycast exchanges can start
    /// again. The requester resets the Denied value itself.
    /// </summary>
    IEnumerator DenyBattle()
    {
        ui.AcceptButton.onClick.RemoveAllListeners();
        ui.DenyButon.onClick.RemoveAllListeners();

        ui.RequestPanel.SetActive(false);
        ui.EnemySlider.SetActive(false);

        Hashtable name = new Hashtable();
        name.Add(Properties.RequestSent, Properties.Denied);
        PhotonNetwork.player.SetCustomProperties(name);

        yield return new WaitForSeconds(2);

        name = new Hashtable();
        name.Add(Properties.Battle, false);
        PhotonNetwork.player.SetCustomProperties(name);

    }

    /// <summary>
    /// RPC that the accepter's EngageBattle sends to the requester, carrying the accepter's owner
    /// id. It picks the accepter's Player-tagged view, marks this player First, Accepted and
    /// battling, and runs this side's EngageBattle.
    /// </summary>
    [PunRPC]
    public void AcceptBattle(int id)
    {
        if (photonView.isMine)
        {
            // Scans every PhotonView in the scene. If several Player-tagged views share that
            // owner, the last one found wins.
            foreach (PhotonView pv in FindObjectsOfType<PhotonView>())
            {
                if (pv.ownerId == id && pv.tag == "Player")
                {
                    EnemyPV = pv;
                }
            }
            Hashtable name = new Hashtable();
            name.Add(Properties.First, true);
            name.Add(Properties.RequestSent, Properties.Accepted);
            // Setting Battle here means this side's EngageBattle skips its own Battle write.
            // Because the accepter is already flagged as battling, no AcceptBattle is sent back.
            name.Add(Properties.Battle, true);
            PhotonNetwork.player.SetCustomProperties(name);


            StartCoroutine(EngageBattle());

            ui.AcceptButton.onClick.RemoveAllListeners();
            ui.DenyButon.onClick.RemoveAllListeners();
            ui.RequestPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Runs on both sides once a battle is agreed. It makes sure both players are flagged as
    /// battling, passes the opponent to M, plays the intro with character sprites and battle music,
    /// and fades to the battle view. For the Castle biome it then spawns the scene and sends out
    /// both creatures.
    /// </summary>
    IEnumerator EngageBattle()
    {
        if (photonView.isMine)
        {
            CheckComponents();
            Hashtable name;
            if ((bool)PhotonNetwork.player.customProperties[Properties.Battle] == false)     // This would occur on the requester end. The accepter will get Properties.Battle to true when they recieve the battle RPC
            {
                name = new Hashtable();
                name.Add(Properties.Battle, true);
                PhotonNetwork.player.SetCustomProperties(name);
            }
            // Only the side that starts first sends AcceptBattle. The other side already has
            // Battle true, from RecieveRequest or from AcceptBattle, so the RPC isn't bounced
            // back.
            if ((bool)EnemyPV.owner.customProperties[Properties.Battle] == false)
            {
                EnemyPV.RPC("AcceptBattle", EnemyPV.owner, photonView.ownerId);
            }
            M.ProcessEnemy(EnemyPV);
            // BattleController stays disabled for the whole battle; ReturnFromBattle enables it
            // again.
            BC.enabled = false;
            ui.SendRequestBttn.gameObject.SetActive(false);
            
            ui.TopSlider.SetActive(true);
            ui.BottomSlider.SetActive(true);
            ui.TopSliderName.text = EnemyPV.owner.name;

            

            // Our own sprite comes from Character and the opponent's from EnemyCharacter. A name
            // matching no case keeps the previous sprite.
            switch (Character)
            {
                case Properties.Red:
                    ui.BottomSliderIMG.sprite = ui.Red;
                    break;
                case Properties.Gary:
                    ui.BottomSliderIMG.sprite = ui.Gary;
                    break;
                case Properties.Oak:
                    ui.BottomSliderIMG.sprite = ui.Oak;
                    break;
                case Properties.Anna:
                    ui.BottomSliderIMG.sprite = ui.Anna;
                    break;
                case Properties.Dude1:
                    ui.BottomSliderIMG.sprite = ui.Dude1;
                    break;
                case Properties.Brock:
                    ui.BottomSliderIMG.sprite = ui.Brock;
                    break;
            }
            switch (EnemyCharacter)
            {
                case Properties.Red:
                    ui.TopSliderIMG.sprite = ui.Red;
                    ui.EnemyIMG.sprite = ui.Red;
                    break;
                case Properties.Gary:
                    ui.TopSliderIMG.sprite = ui.Gary;
                    ui.EnemyIMG.sprite = ui.Gary;
                    break;
                case Properties.Oak:
                    ui.TopSliderIMG.sprite = ui.Oak;
                    ui.EnemyIMG.sprite = ui.Oak;
                    break;
                case Properties.Anna:
                    ui.TopSliderIMG.sprite = ui.Anna;
                    ui.EnemyIMG.sprite = ui.Anna;
                    break;
                case Properties.Dude1:
                    ui.TopSliderIMG.sprite = ui.Dude1;
                    ui.EnemyIMG.sprite = ui.Dude1;
                    break;
                case Properties.Brock:
                    ui.TopSliderIMG.sprite = ui.Brock;
                    ui.EnemyIMG.sprite = ui.Brock;
                    break;
            }
            M.SFX.PlayOneShot(aS.voices[UnityEngine.Random.Range(0, aS.voices.Length)]);

            // Reads the pref directly rather than the BattleSong field. MaxPokemonHealth has
            // already replaced a 0 with 1, and any value other than 1 or 2 keeps the clip that is
            // already assigned.
            switch (PlayerPrefs.GetInt("BattleSong"))
            {
                case 1:
                    M.BackGroundAudio.clip = aS.BattleMusic1;
                    break;
                case 2:
                    M.BackGroundAudio.clip = aS.BattleMusic2;
                    break;
            }
            M.BackGroundAudio.Play();
            // Timeline: 3.4 s intro, a 1 s fade to black, then the overworld camera and sliders
            // are hidden and the screen fades out from white over 1 s.
            yield return new WaitForSeconds(3.4f);
            ui.blk.CrossFadeAlpha(1, 1, false);
            yield return new WaitForSeconds(1);
            cam.SetActive(false);
            ui.TopSlider.SetActive(false);
            ui.BottomSlider.SetActive(false);
            // Hides the requester's waiting text if Requesting hasn't finished hiding it yet.
            if (ui.WaitingTxt.gameObject.activeInHierarchy)
            {
                ui.WaitingTxt.gameObject.SetActive(false);
            }
            

            ui.RegularScreen.SetActive(false);
            ui.blk.color = Color.white;
            ui.blk.CrossFadeAlpha(0, 1, false);
            // Only Castle builds a scene and shows the battle screen. For Field nothing is
            // spawned, and the regular screen stays hidden.
            switch (currentBiome)
            {
                case BiomeType.Castle:
                    // The spawned craft carries the PokemonHolder that holds both sides' creature
                    // objects. Its text mesh shows the opponent's name, and its CraftHuman
                    // animator replays the throw from frame 0.
                    GameObject craft = FindObjectOfType<Biomes>().SpawnBiomeCraft(BiomeType.Castle);
                    PokemonHolder ph = craft.GetComponent<PokemonHolder>();
                    craft.transform.GetComponentInChildren<TextMesh>().text = EnemyPV.owner.name;
                    craft.transform.Find("CraftHuman").GetComponent<Animator>().Play("HumanThrow", -1, 0);
                    CheckPokemon(ph); // Begins the battle on the current pokemon sent out
                    // The 1.4 s gap lets the throw play before the opponent's creature appears.
                    yield return new WaitForSeconds(1.4f);
                    CheckEnemyPokemon(ph);
                    ui.BattleScreen.SetActive(true);

                    break;
                case BiomeType.Field:
                    break;
            }
            // Clears an Accepted RequestSent once the battle is under way, so a later challenge
            // starts from empty. Other values are left as they are.
            if ((string)PhotonNetwork.player.customProperties[Properties.RequestSent] == Properties.Accepted)
            {
                name = new Hashtable();
                name.Add(Properties.RequestSent, string.Empty);
                PhotonNetwork.player.SetCustomProperties(name);
            }
        }
    }

    #region RPC
    /// RPCs that do the battle checking

    [PunRPC]
    void RecievePokemon(string one, string two, string three, string four, string five, string six, string cur, string EC)
    {
        if (photonView.isMine) // Receives the enemy pokemon to be displayed during the battle
        {
            // Unused slots arrive as the sender's empty strings, which CheckEnemyPokemon and
            // RecieveHealth receive as they are.
            ED.TrainerSlot1 = one;
            ED.TrainerSlot2 = two;
            ED.TrainerSlot3 = three;
            ED.TrainerSlot4 = four;
            ED.TrainerSlot5 = five;
            ED.TrainerSlot6 = six;
            // CheckEnemyPokemon switches on this name to choose which enemy object to show.
            ML.CurrentEnemyPokemon = cur;
            // Read by RecieveRequest and EngageBattle to pick the opponent's sprite.
            EnemyCharacter = EC;
            
            
        }
    }

    [PunRPC]
    void RecieveLevel(int one, int two, int three, int four, int five, int six) // Receives the enemy pokemon levels to be displayed
    {
        if (photonView.isMine)
        {
            // These levels feed the max-health calculation in RecieveHealth, so this RPC has to be
            // processed first.
            ED.Level1 = one;
            ED.Level2 = two;
            ED.Level3 = three;
            ED.Level4 = four;
            ED.Level5 = five;
            ED.Level6 = six;
        }
    }

    [PunRPC]
    void RecieveHealth(float one, float two, float three, float four, float five, float six) // Receives the enemy pokemons health levels to be displayed, max health is calculated here
    {
        if (photonView.isMine)
        {
            // Current health is taken as sent. Max health is derived locally, so both clients
            // compute it the same way for the same species and level.
            ED.Health1 = one;
            ED.Health2 = two;
            ED.Health3 = three;
            ED.Health4 = four;
            ED.Health5 = five;
            ED.Health6 = six;

            // PokemonStats.MaxHealth gets each slot's name and level as EnemyData holds them now,
            // which is why the sender sends names, then levels, then this RPC.
            ED.MaxHealth1 = PokemonStats.MaxHealth(ED.TrainerSlot1, ED.Level1);
            ED.MaxHealth2 = PokemonStats.MaxHealth(ED.TrainerSlot2, ED.Level2);
            ED.MaxHealth3 = PokemonStats.MaxHealth(ED.TrainerSlot3, ED.Level3);
            ED.MaxHealth4 = PokemonStats.MaxHealth(ED.TrainerSlot4, ED.Level4);
            ED.MaxHealth5 = PokemonStats.MaxHealth(ED.TrainerSlot5, ED.Level5);
            ED.MaxHealth6 = PokemonStats.MaxHealth(ED.TrainerSlot6, ED.Level6);
        }
    }

    /// <summary>
    /// RPC sent from the opponent's SwitchPokemon. It stores the new name, hides the opponent's
    /// current creature, replays the throw on the holder saved in PH, waits 1.3 s and shows the new
    /// creature through CheckEnemyPokemon.
    /// </summary>
    [PunRPC]
    IEnumerator ChangeEnemyCurrent(string pkm)
    {
        if (photonView.isMine)
        {
            ML.CurrentEnemyPokemon = pkm;
            ML.CurrentEnemyPokemonGO.SetActive(false);
            PH.transform.Find("CraftHuman").GetComponent<Animator>().Play("HumanThrow", -1, 0);
            // The switching side's Switcher also waits 1.3 s, so both clients show the new
            // creatures at about the same time.
            yield return new WaitForSeconds(1.3f);
            CheckEnemyPokemon(PH);
        }
    }
    

    /// <summary>
    /// Adds amt to the opponent creature's current health, clamps it at its max and refreshes the
    /// enemy bar. Example: 40 of 50 plus 20 gives 60, clamped to 50. There is no ownership check,
    /// so it runs on whichever copy receives it.
    /// </summary>
    [PunRPC]
    void RestoreEnemyHealth(float amt)
    {
        float currentHealth = ML.CurrentEnemyPokemonClass.CH.currentHealth;
        ML.CurrentEnemyPokemonClass.CH.currentHealth = currentHealth + amt;
        if (ML.CurrentEnemyPokemonClass.CH.currentHealth > ML.CurrentEnemyPokemonClass.CH.maxHealth) { ML.CurrentEnemyPokemonClass.CH.currentHealth = ML.CurrentEnemyPokemonClass.CH.maxHealth; }
        ML.Stat_.CH_CURRENT_E(ML.CurrentEnemyPokemonClass.CH.currentHealth, ML.CurrentEnemyPokemonClass.CH.maxHealth);
    }
    #endregion

    #region End Battle

    public IEnumerator ReturnFromBattle(int i) // BATTLE ENDER 2 LOSE 1 WIN
    {
        EnemyPV = null; // To prevent being unable to challenge this player for a little bit after battle
        bp.CancelInvoke("CheckStatus"); // The panel's status check reads EnemyPV
        // Clears any battle message left on screen before the fade.
        ML.bttleTxt.text = string.Empty;
        ui.blk.color = Color.black;
        // Fades to black over 1 s. It then fades back while the biome is deleted and the overworld
        // camera, regular screen and controller are restored.
        ui.blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1);
        ui.blk.CrossFadeAlpha(0, 1, false);
        Biomes.Delete();
        BC.enabled = true;
        cam.SetActive(true);
        ui.RegularScreen.SetActive(true);
        ui.BattleScreen.SetActive(false);
        ui.RequestPanel.SetActive(false);
        // Trainer data, currency and party health are refreshed before the end animation for
        // result i starts.
        T.UpdateData();
        ui.UpdateCurrency();
        M.pbs.CheckHealth();
        StartCoroutine(ui.DoEndAnim(i));

        // Returns to the overworld clip chosen at load. Values other than 1 or 2 keep the clip
        // currently assigned.
        switch (BackgroundSong)
        {
            case 1:
                M.BackGroundAudio.clip = aS.Background1;
                break;
            case 2:
                M.BackGroundAudio.clip = aS.Background2;
                break;
        }
        M.BackGroundAudio.Play();
        // The flags are reset only after 3 s. Until then this player still reads as battling, so
        // the raycast neither sends nor accepts new exchanges.
        yield return new WaitForSeconds(3);

        Hashtable name = new Hashtable();
        name.Add(Properties.Battle, false);
        name.Add(Properties.Changing, false);
        name.Add(Properties.First, false);
        name.Add(Properties.Ready, false);
        PhotonNetwork.player.SetCustomProperties(name);
    }

    #endregion

    /// <summary>
    /// Takes a slot key from "Slot1" to "Slot6". It hides the active creature, makes that slot's
    /// species current, tells the opponent through ChangeEnemyCurrent, flags TempWait and starts
    /// Switcher. An empty slot 2 to 6 returns before anything changes.
    /// </summary>
    public void SwitchPokemon(string slot)
    {
        switch (slot)
        {
            case "Slot1":
                // Choosing Slot1 when it is already current skips the hide and the assignment. It
                // still closes the panel, sends the RPC and runs Switcher below.
                if (currentPokemon == Slot1)
                {

                }
                else
                {
                    if (currentPokemonGO != null)
                    {
                        currentPokemonGO.SetActive(false);
                    }
                    currentPokemon = Slot1;
                }
                break;
            case "Slot2":
                if (string.IsNullOrEmpty(Slot2)) { return; }
                if (currentPokemonGO != null)
                {
                    currentPokemonGO.SetActive(false);
                }
                currentPokemon = Slot2;
                break;
            case "Slot3":
                if (string.IsNullOrEmpty(Slot3)) { return; }
                if (currentPokemonGO != null)
                {
                    currentPokemonGO.SetActive(false);
                }
                currentPokemon = Slot3;
                break;
            case "Slot4":
                if (string.IsNullOrEmpty(Slot4)) { return; }
                if (currentPokemonGO != null)
                {
                    currentPokemonGO.SetActive(false);
                }
                currentPokemon = Slot4;
                break;
            case "Slot5":
                if (string.IsNullOrEmpty(Slot5)) { return; }
                if (currentPokemonGO != null)
                {
                    currentPokemonGO.SetActive(false);
                }
                currentPokemon = Slot5;
                break;
            case "Slot6":
                if (string.IsNullOrEmpty(Slot6)) { return; }
                if (currentPokemonGO != null)
                {
                    currentPokemonGO.SetActive(false);
                }
                currentPokemon = Slot6;
                break;
        }
        bp.pokemonPanel.gameObject.SetActive(false);
        // TempWait stays true until Switcher has played the opponent's move.
        PhotonNetwork.player.SetCustomProperties(new Hashtable { { Properties.TempWait, true } });
        // The opponent's client shows this new creature through ChangeEnemyCurrent, on its own 1.3
        // s delay.
        EnemyPV.RPC("ChangeEnemyCurrent", EnemyPV.owner, currentPokemon);

        StartCoroutine(Switcher());
    }

    /// <summary>
    /// Shows the new creature after 1.3 s, marks this player Ready and no longer Changing, and
    /// closes the panel. It then waits for the opponent's Ready flag and plays the move stored
    /// under their "CurrentMove" property as their turn, before clearing TempWait.
    /// </summary>
    public IEnumerator Switcher()
    {
        yield return new WaitForSeconds(1.3f);
        CheckPokemon(PH);

        Hashtable theProperties = new Hashtable();
        theProperties.Add(Properties.Changing, false);
        theProperties.Add(Properties.Ready, true);
        PhotonNetwork.player.SetCustomProperties(theProperties);

        bp.Close();

        // Polls once per frame with no time limit. The move is read only after the opponent
        // reports Ready, so it belongs to their current turn.
        while ((bool)EnemyPV.owner.customProperties[Properties.Ready] == false)
        {
            yield return null;
        }
        //  Wait for player to be done with the change
        string moveUsed = (string)EnemyPV.owner.customProperties["CurrentMove"];
        bp.battleText.gameObject.SetActive(true);
        bp.battleText.text = EnemyPV.owner.name + " used " + moveUsed;
        E.EnemyExecuteMove(moveUsed);
        // The 2 s pause keeps the move text up before TempWait is cleared and the health check
        // runs.
        yield return new WaitForSeconds(2);

        theProperties = new Hashtable();
        theProperties.Add(Properties.TempWait, false);
        PhotonNetwork.player.SetCustomProperties(theProperties);
        E.CheckHealth(1);
    }

    /// <summary>
    /// Makes the given object the active creature. It stores its name, object and Pokemon
    /// component, and points the shared health and XP bars at the HealthBar under it. The displayed
    /// health is read from the pref named name + "Health"; the max comes from the object's
    /// CurrentHealth.
    /// </summary>
    public void ChangeCurrentPokemon(string n, GameObject go)
    {
        currentPokemon = n;
        currentPokemonGO = go;
        E.cH = go.GetComponent<CurrentHealth>();
        Pokemon p = currentPokemonClass = go.GetComponent<Pokemon>();
        ML.MyBar = currentPokemonGO.GetComponentInChildren<HealthBar>();
        ML.Stat_.bar = ML.MyBar.Bar;
        ML.Stat_.xpBar = ML.MyBar.XPBar;
        ML.Stat_.XP(p.curXP, p.maxXP);
        ML.Stat_.CH_CURRENT(ZPlayerPrefs.GetFloat(currentPokemon + "Health"), currentPokemonGO.GetComponent<CurrentHealth>().maxHealth);
        // Hides the XP text so it doesn't carry over from the previous creature.
        if (ML.MyBar.XPText.gameObject.activeInHierarchy)       // Checks to see if the xp was shown and hides it
        {
            ML.MyBar.XPText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows this player's current creature from holder ph and sets it up for battle. It falls back
    /// to slot 1 when nothing is current. For a known species it enables the object, sets its
    /// animation (null for those without one), binds it through ChangeCurrentPokemon and sets two
    /// types, with None as the second for single-typed ones.
    /// </summary>
    public void CheckPokemon(PokemonHolder ph)
    {
        CheckComponents();
        // Only the owning instance records ph here. In the normal path PH is assigned again after
        // the switch, regardless of ownership.
        if (photonView.isMine)
        {
            PH = ph;
        }
        if (string.IsNullOrEmpty(currentPokemon))
        {
            currentPokemon = Slot1;
        }
        // A stored health of exactly -100 sends control to E.Check(), and no creature is shown or
        // bound.
        float hP = ZPlayerPrefs.GetFloat(currentPokemon + "Health");
        if (hP == -100)
        {
            E.Check();
        }
        else
        {
            // A name matching no case shows nothing, yet MoveChecker still runs and PH is still
            // set.
            switch (currentPokemon)
            {
                case "Charmander":
                    ph.charmander.SetActive(true);
                    E.currentAnimation = ph.charmander_a;
                    ChangeCurrentPokemon("Charmander", ph.charmander);
                    E.MyType = BattleExecuter.PokemonType.Fire;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Charmeleon":
                    ph.charmeleon.SetActive(true);
                    E.currentAnimation = ph.charmeleon_a;
                    ChangeCurrentPokemon("Charmeleon", ph.charmeleon);
                    E.MyType = BattleExecuter.PokemonType.Fire;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Charizard":
                    ph.charizard.SetActive(true);
                    E.currentAnimation = ph.charizard_a;
                    ChangeCurrentPokemon("Charizard", ph.charizard);
                    E.MyType = BattleExecuter.PokemonType.Fire;
                    E.MyType2 = BattleExecuter.PokemonType.Flying;
                    break;
                case "Bulbasaur":
                    ph.bulbasaur.SetActive(true);
                    E.currentAnimation = ph.bulbasaur_a;
                    ChangeCurrentPokemon("Bulbasaur", ph.bulbasaur);
                    E.MyType = BattleExecuter.PokemonType.Grass;
                    E.MyType2 = BattleExecuter.PokemonType.Poison;
                    break;
                case "Ivysaur":
                    ph.ivysaur.SetActive(true);
                    E.currentAnimation = ph.ivysaur_a;
                    ChangeCurrentPokemon("Ivysaur", ph.ivysaur);
                    E.MyType = BattleExecuter.PokemonType.Grass;
                    E.MyType2 = BattleExecuter.PokemonType.Poison;
                    break;
                case "Venusaur":
                    ph.venusar.SetActive(true);
                    E.currentAnimation = ph.venusar_a;
                    ChangeCurrentPokemon("Venusaur", ph.venusar);
                    E.MyType = BattleExecuter.PokemonType.Grass;
                    E.MyType2 = BattleExecuter.PokemonType.Poison;
                    break;
                case "Squirtle":
                    ph.squirtle.SetActive(true);
                    E.currentAnimation = ph.squirtle_a;
                    ChangeCurrentPokemon("Squirtle", ph.squirtle);
                    E.MyType = BattleExecuter.PokemonType.Water;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Wartortle":
                    ph.wartortle.SetActive(true);
                    E.currentAnimation = ph.wartortle_a;
                    ChangeCurrentPokemon("Wartortle", ph.wartortle);
                    E.MyType = BattleExecuter.PokemonType.Water;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Blastoise":
                    ph.blastoise.SetActive(true);
                    E.currentAnimation = ph.blastoise_a;
                    ChangeCurrentPokemon("Blastoise", ph.blastoise);
                    E.MyType = BattleExecuter.PokemonType.Water;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Caterpie":
                    ph.caterpie.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Caterpie", ph.caterpie);
                    E.MyType = BattleExecuter.PokemonType.Bug;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Metapod":
                    ph.metapod.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Metapod", ph.metapod);
                    E.MyType = BattleExecuter.PokemonType.Bug;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Butterfree":
                    ph.butterfree.SetActive(true);
                    E.currentAnimation = null;

                    ChangeCurrentPokemon("Butterfree", ph.butterfree);
                    E.MyType = BattleExecuter.PokemonType.Bug;
                    E.MyType2 = BattleExecuter.PokemonType.Flying;
                    break;
                case "Pidgey":
                    ph.pidgey.SetActive(true);
                    E.currentAnimation = ph.pidgey_a;
                    ChangeCurrentPokemon("Pidgey", ph.pidgey);
                    E.MyType = BattleExecuter.PokemonType.Flying;
                    E.MyType2 = BattleExecuter.PokemonType.Normal;
                    break;
                case "Pidgeotto":
                    ph.pidgeotto.SetActive(true);
                    E.currentAnimation = ph.pidgeotto_a;
                    ChangeCurrentPokemon("Pidgeotto", ph.pidgeotto);
                    E.MyType = BattleExecuter.PokemonType.Flying;
                    E.MyType2 = BattleExecuter.PokemonType.Normal;
                    break;
                case "Pidgeot":
                    ph.pidgeot.SetActive(true);
                    E.currentAnimation = ph.pidgeot_a;
                    ChangeCurrentPokemon("Pidgeot", ph.pidgeot);
                    E.MyType = BattleExecuter.PokemonType.Flying;
                    E.MyType2 = BattleExecuter.PokemonType.Normal;
                    break;
                case "Rattata":
                    ph.rattata.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Rattata", ph.rattata);
                    E.MyType = BattleExecuter.PokemonType.Normal;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Raticate":
                    ph.raticate.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Raticate", ph.raticate);
                    E.MyType = BattleExecuter.PokemonType.Normal;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Spearow":
                    ph.spearow.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Spearow", ph.spearow);
                    E.MyType = BattleExecuter.PokemonType.Flying;
                    E.MyType2 = BattleExecuter.PokemonType.Normal;
                    break;
                case "Fearow":
                    ph.fearow.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Fearow", ph.fearow);
                    E.MyType = BattleExecuter.PokemonType.Flying;
                    E.MyType2 = BattleExecuter.PokemonType.Normal;
                    break;
                case "Ekans":
                    ph.ekans.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Ekans", ph.ekans);
                    E.MyType = BattleExecuter.PokemonType.Poison;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Arbok":
                    ph.arbok.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Arbok", ph.arbok);
                    E.MyType = BattleExecuter.PokemonType.Poison;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Pikachu":
                    ph.pikachu.SetActive(true);
                    E.currentAnimation = ph.pikachu_a;
                    ChangeCurrentPokemon("Pikachu", ph.pikachu);
                    E.MyType = BattleExecuter.PokemonType.Electric;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
               
                case "Nidoran":
                    ph.nidoran.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Nidoran", ph.nidoran);
                    E.MyType = BattleExecuter.PokemonType.Poison;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;

                case "Nidorina":
                    ph.nidorina.SetActive(true);
                    E.currentAnimation = ph.nidorina_a;
                    ChangeCurrentPokemon("Nidorina", ph.nidorina);
                    E.MyType = BattleExecuter.PokemonType.Poison;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Nidoqueen":
                    ph.nidoqueen.SetActive(true);
                    E.currentAnimation = ph.nidoqueen_a;
                    ChangeCurrentPokemon("Nidoqueen", ph.nidoqueen);
                    E.MyType = BattleExecuter.PokemonType.Poison;
                    E.MyType2 = BattleExecuter.PokemonType.Ground;
                    break;
                case "Jigglypuff":
                    ph.jigglypuff.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Jigglypuff", ph.jigglypuff);
                    E.MyType = BattleExecuter.PokemonType.Normal;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Zubat":
                    ph.zubat.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Zubat", ph.zubat);
                    E.MyType = BattleExecuter.PokemonType.Poison;
                    E.MyType2 = BattleExecuter.PokemonType.Flying;
                    break;
                case "Paras":
                    ph.paras.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Paras", ph.paras);
                    E.MyType = BattleExecuter.PokemonType.Bug;
                    E.MyType2 = BattleExecuter.PokemonType.Grass;
                    break;
                case "Abra":
                    ph.abra.SetActive(true);
                    E.currentAnimation = null;
                    ChangeCurrentPokemon("Abra", ph.abra);
                    E.MyType = BattleExecuter.PokemonType.Physic;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
                case "Onix":
                    ph.onix.SetActive(true);
                    E.currentAnimation = ph.onix_a;
                    ChangeCurrentPokemon("Onix", ph.onix);
                    E.MyType = BattleExecuter.PokemonType.Rock;
                    E.MyType2 = BattleExecuter.PokemonType.Ground;
                    break;
                case "Geodude":
                    ph.geodude.SetActive(true);
                    E.currentAnimation = ph.geodude_a;
                    ChangeCurrentPokemon("Geodude", ph.geodude);
                    E.MyType = BattleExecuter.PokemonType.Rock;
                    E.MyType2 = BattleExecuter.PokemonType.Ground;
                    break;
                case "Graveler":
                    ph.graveler.SetActive(true);
                    E.currentAnimation = ph.graveler_a;
                    ChangeCurrentPokemon("Graveler", ph.graveler);
                    E.MyType = BattleExecuter.PokemonType.Rock;
                    E.MyType2 = BattleExecuter.PokemonType.Ground;
                    break;
                case "Mankey":
                    ph.mankey.SetActive(true);
                    E.currentAnimation = ph.mankey_a;
                    ChangeCurrentPokemon("Mankey", ph.mankey);
                    E.MyType = BattleExecuter.PokemonType.Fighting;
                    E.MyType2 = BattleExecuter.PokemonType.None;
                    break;
            }

            ML.MoveChecker();
            PH = ph;
        }
    }

    /// <summary>
    /// Mirror of CheckPokemon for the opponent. It enables the e_ object for the name held in
    /// ML.CurrentEnemyPokemon, binds it through ML.ChangeCurrentETrainer_Pokemon, sets EnemyType
    /// and EnemyType2, then runs EnemyMoveChecker and shows the battle panel.
    /// </summary>
    public void CheckEnemyPokemon(PokemonHolder ph)
    {
        switch (ML.CurrentEnemyPokemon)
        {
            // An unmatched or null name only prints here. The move check and panel activation
            // after the switch still run.
            default:
                print("ML CurrentPokemon was null?");
                break;
            case "Bulbasaur":
                ph.e_bulbasaur.SetActive(true);
                E.currentEnemyAnimation = ph.e_bulbasaur_a;
                ML.ChangeCurrentETrainer_Pokemon("Bulbasaur", ph.e_bulbasaur);
                E.EnemyType = BattleExecuter.PokemonType.Grass;
                E.EnemyType2 = BattleExecuter.PokemonType.Poison;
                break;
            case "Ivysaur":
                ph.e_ivysaur.SetActive(true);
                E.currentEnemyAnimation = ph.e_ivysaur_a;
                ML.ChangeCurrentETrainer_Pokemon("Ivysaur", ph.e_ivysaur);
                E.EnemyType = BattleExecuter.PokemonType.Grass;
                E.EnemyType2 = BattleExecuter.PokemonType.Poison;
                break;
            case "Venusaur":
                ph.e_venusar.SetActive(true);
                E.currentEnemyAnimation = ph.e_venusar_a;
                ML.ChangeCurrentETrainer_Pokemon("Venusaur", ph.e_venusar);
                E.EnemyType = BattleExecuter.PokemonType.Grass;
                E.EnemyType2 = BattleExecuter.PokemonType.Poison;
                break;
            case "Charmander":
                ph.e_charmander.SetActive(true);
                E.currentEnemyAnimation = ph.e_charmander_a;
                ML.ChangeCurrentETrainer_Pokemon("Charmander", ph.e_charmander);
                E.EnemyType = BattleExecuter.PokemonType.Fire;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Charmeleon":
                ph.e_charmeleon.SetActive(true);
                E.currentEnemyAnimation = ph.e_charmeleon_a;
                ML.ChangeCurrentETrainer_Pokemon("Charmeleon", ph.e_charmeleon);
                E.EnemyType = BattleExecuter.PokemonType.Fire;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Charizard":
                ph.e_charizard.SetActive(true);
                E.currentEnemyAnimation = ph.e_charizard_a;
                ML.ChangeCurrentETrainer_Pokemon("Charizard", ph.e_charizard);
                E.EnemyType = BattleExecuter.PokemonType.Fire;
                E.EnemyType2 = BattleExecuter.PokemonType.Flying;
                break;
            case "Squirtle":
                ph.e_squirtle.SetActive(true);
                E.currentEnemyAnimation = ph.e_squirtle_a;
                ML.ChangeCurrentETrainer_Pokemon("Squirtle", ph.e_squirtle);
                E.EnemyType = BattleExecuter.PokemonType.Water;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Wartortle":
                ph.e_wartortle.SetActive(true);
                E.currentEnemyAnimation = ph.e_wartortle_a;
                ML.ChangeCurrentETrainer_Pokemon("Wartortle", ph.e_wartortle);
                E.EnemyType = BattleExecuter.PokemonType.Water;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Blastoise":
                ph.e_blastoise.SetActive(true);
                E.currentEnemyAnimation = ph.e_blastoise_a;
                ML.ChangeCurrentETrainer_Pokemon("Blastoise", ph.e_blastoise);
                E.EnemyType = BattleExecuter.PokemonType.Water;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Caterpie":
                ph.e_caterpie.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Caterpie", ph.e_caterpie);
                E.EnemyType = BattleExecuter.PokemonType.Bug;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Metapod":
                ph.e_metapod.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Metapod", ph.e_metapod);
                E.EnemyType = BattleExecuter.PokemonType.Bug;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Butterfree":
                ph.e_butterfree.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Butterfree", ph.e_butterfree);
                E.EnemyType = BattleExecuter.PokemonType.Bug;
                E.EnemyType2 = BattleExecuter.PokemonType.Flying;
                break;
            case "Pidgey":
                ph.e_pidgey.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Pidgey", ph.e_pidgey);
                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;
            case "Pidgeotto":
                ph.e_pidgeotto.SetActive(true);
                E.currentEnemyAnimation = ph.e_pidgeotto_a;
                ML.ChangeCurrentETrainer_Pokemon("Pidgeotto", ph.e_pidgeotto);
                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;
            case "Pidgeot":
                ph.e_pidgeot.SetActive(true);
                E.currentEnemyAnimation = ph.e_pidgeot_a;
                ML.ChangeCurrentETrainer_Pokemon("Pidgeot", ph.e_pidgeot);
                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;
            case "Rattata":
                ph.e_rattata.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Rattata", ph.e_rattata);
                E.EnemyType = BattleExecuter.PokemonType.Normal;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Raticate":
                ph.e_raticate.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Raticate", ph.e_raticate);
                E.EnemyType = BattleExecuter.PokemonType.Normal;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Spearow":
                ph.e_spearow.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Spearow", ph.e_spearow);
                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;
            case "Fearow":
                ph.e_fearow.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Fearow", ph.e_fearow);
                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;
            case "Ekans":
                ph.e_ekans.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Ekans", ph.e_ekans);
                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Arbok":
                ph.e_arbok.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Arbok", ph.e_arbok);
                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Pikachu":
                ph.e_pikachu.SetActive(true);
                E.currentEnemyAnimation = ph.e_pikachu_a;
                ML.ChangeCurrentETrainer_Pokemon("Pikachu", ph.e_pikachu);
                E.EnemyType = BattleExecuter.PokemonType.Electric;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            
            case "Nidoran":
                ph.e_nidoran.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Nidoran", ph.e_nidoran);
                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Nidorina":
                ph.e_nidorina.SetActive(true);
                E.currentEnemyAnimation = ph.e_nidorina_a;
                ML.ChangeCurrentETrainer_Pokemon("Nidorina", ph.e_nidorina);
                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Nidoqueen":
                ph.e_nidoqueen.SetActive(true);
                E.currentEnemyAnimation = ph.e_nidoqueen_a;
                ML.ChangeCurrentETrainer_Pokemon("Nidoqueen", ph.e_nidoqueen);
                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.Ground;
                break;
            case "Jigglypuff":
                ph.e_jigglypuff.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Jigglypuff", ph.e_jigglypuff);
                E.EnemyType = BattleExecuter.PokemonType.Normal;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Zubat":
                ph.e_zubat.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Zubat", ph.e_zubat);
                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.Flying;
                break;
            case "Paras":
                ph.e_paras.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Paras", ph.e_paras);
                E.EnemyType = BattleExecuter.PokemonType.Bug;
                E.EnemyType2 = BattleExecuter.PokemonType.Grass;
                break;
            case "Abra":
                ph.e_abra.SetActive(true);
                E.currentEnemyAnimation = null;
                ML.ChangeCurrentETrainer_Pokemon("Abra", ph.e_abra);
                E.EnemyType = BattleExecuter.PokemonType.Physic;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
            case "Onix":
                ph.e_onix.SetActive(true);
                E.currentEnemyAnimation = ph.e_onix_a;
                ML.ChangeCurrentETrainer_Pokemon("Onix", ph.e_onix);
                E.EnemyType = BattleExecuter.PokemonType.Rock;
                E.EnemyType2 = BattleExecuter.PokemonType.Ground;
                break;
            case "Geodude":
                ph.e_geodude.SetActive(true);
                E.currentEnemyAnimation = ph.e_geodude_a;
                ML.ChangeCurrentETrainer_Pokemon("Geodude", ph.e_geodude);
                E.EnemyType = BattleExecuter.PokemonType.Rock;
                E.EnemyType2 = BattleExecuter.PokemonType.Ground;
                break;
            case "Graveler":
                ph.e_graveler.SetActive(true);
                E.currentEnemyAnimation = ph.e_graveler_a;
                ML.ChangeCurrentETrainer_Pokemon("Graveler", ph.e_graveler);
                E.EnemyType = BattleExecuter.PokemonType.Rock;
                E.EnemyType2 = BattleExecuter.PokemonType.Ground;
                break;
            case "Mankey":
                ph.e_mankey.SetActive(true);
                E.currentEnemyAnimation = ph.e_mankey_a;
                ML.ChangeCurrentETrainer_Pokemon("Mankey", ph.e_mankey);
                E.EnemyType = BattleExecuter.PokemonType.Fighting;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;
        }
        // Runs after the switch so moves are checked against the enemy creature just bound.
        ML.EnemyMoveChecker();
        bp.gameObject.SetActive(true);
    }

    #region checkers and data maker

    void CheckComponents() // Looks up the battle components that may not be assigned yet
    {
        // Each lookup runs only while the field is null, so later calls are cheap and keep the
        // first object found.
        if (E == null)
        {
            E = FindObjectOfType<BattleExecuter>();
        }
        if (M == null)
        {
            M = FindObjectOfType<BattleManager>();
        }
        if (ML == null)
        {
            ML = FindObjectOfType<BattleMoveList>();
        }
        if (ED == null)
        {
            ED = FindObjectOfType<EnemyData>();
        }
        if (ui == null)
        {
            ui = FindObjectOfType<BattleUI>();
        }
        // bp is read from ui, so ui has to be found first.
        if (bp == null)
        {
            bp = ui.bp;
        }
        if (BC == null)
        {
            BC = GetComponent<BattleController>();
        }
        // Only the owning instance registers itself as p on the shared objects. E, ML and M keep
        // the first registered instance, while ui.p is overwritten on each call.
        if (photonView.isMine)
        {
            if (E.p == null)
            {
                E.p = this;
            }
            if (ML.p == null)
            {
                ML.p = this;
            }
            if (M.p == null)
            {
                M.p = this;
            }
            // aS is assigned only on the owning instance. Code that plays voices or music
            // therefore runs inside isMine branches.
            aS = FindObjectOfType<AudioBattle>();
            ui.p = this;
        }


    }

    /// <summary>
    /// For the local player, loads the party, active creature, character and settings from prefs.
    /// It then refills health: every filled slot up to the first empty one gets full health,
    /// computed from its species and stored level. After that it starts the overworld music.
    /// </summary>
    void MaxPokemonHealth()
    {
        if (photonView.isMine)
        {
            Slot1 = ZPlayerPrefs.GetString("Slot1");
            Slot2 = ZPlayerPrefs.GetString("Slot2");
            Slot3 = ZPlayerPrefs.GetString("Slot3");
            Slot4 = ZPlayerPrefs.GetString("Slot4");
            Slot5 = ZPlayerPrefs.GetString("Slot5");
            Slot6 = ZPlayerPrefs.GetString("Slot6");
            currentPokemon = ZPlayerPrefs.GetString("CurrentPKM");

            // Caps slot 1's stored health at its max. The refill below then sets it to that max in
            // every branch.
            if (ZPlayerPrefs.GetFloat(Slot1 + "Health") > PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level")))
            {
                ZPlayerPrefs.SetFloat(Slot1 + "Health", PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level")));
            }

            // The chain stops at the first empty slot. For example, with slots 1 to 3 filled and
            // Slot4 empty, the Slot4 branch refills slots 1, 2 and 3. Slots after a gap are not
            // touched.
            if (Slot2 == string.Empty)
            {
                float healthOne = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", healthOne);
            }
            else if (Slot3 == string.Empty)
            {
                float healthOne = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", healthOne);
                float healthTwo = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", healthTwo);
            }
            else if (Slot4 == string.Empty)
            {
                float healthOne = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", healthOne);
                float healthTwo = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", healthTwo);
                float healthThree = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(Slot3 + "Health", healthThree);
            }
            else if (Slot5 == string.Empty)
            {
                float healthOne = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", healthOne);
                float healthTwo = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", healthTwo);
                float healthThree = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(Slot3 + "Health", healthThree);
                float healthFour = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(Slot4 + "Health", healthFour);
            }
            else if (Slot6 == string.Empty)
            {
                float healthOne = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", healthOne);
                float healthTwo = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", healthTwo);
                float healthThree = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(Slot3 + "Health", healthThree);
                float healthFour = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(Slot4 + "Health", healthFour);
                float healthFive = PokemonStats.MaxHealth(Slot5, ZPlayerPrefs.GetInt(Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(Slot5 + "Health", healthFive);
            }
            else
            {
                float healthOne = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", healthOne);
                float healthTwo = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", healthTwo);
                float healthThree = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(Slot3 + "Health", healthThree);
                float healthFour = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(Slot4 + "Health", healthFour);
                float healthFive = PokemonStats.MaxHealth(Slot5, ZPlayerPrefs.GetInt(Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(Slot5 + "Health", healthFive);
                float healthSix = PokemonStats.MaxHealth(Slot6, ZPlayerPrefs.GetInt(Slot6 + "Level"));
                ZPlayerPrefs.SetFloat(Slot6 + "Health", healthSix);
            }

            // Falls back to slot 1 when no current creature was saved under "CurrentPKM".
            if (string.IsNullOrEmpty(currentPokemon)) { currentPokemon = Slot1; }
            Character = ZPlayerPrefs.GetString("Character");
            T.UpdateData();
            ui.UpdateCurrency();

            // Unset prefs read as 0. For the songs, 0 is replaced by 1 and written back, so later
            // reads such as EngageBattle's direct pref read get a valid choice.
            l = PlayerPrefs.GetInt("Language");
            BackgroundSong = PlayerPrefs.GetInt("Background");
            BattleSong = PlayerPrefs.GetInt("BattleSong");
            if (BackgroundSong == 0)
            {
                PlayerPrefs.SetInt("Background", 1);
                BackgroundSong = 1;
            }
            if (BattleSong == 0)
            {
                PlayerPrefs.SetInt("BattleSong", 1);
                BattleSong = 1;
            }
            // Any value other than 1 or 2 leaves the clip unassigned here, but Play is still
            // called.
            switch (BackgroundSong)
            {
                case 1:
                    M.BackGroundAudio.clip = aS.Background1;
                    break;
                case 2:
                    M.BackGroundAudio.clip = aS.Background2;
                    break;

            }
            M.BackGroundAudio.Play();
        }
        #endregion
    }
}
