/*
 * Sets up the locally owned player when it is enabled and sends its taunts over Photon. On the
 * owner's copy, OnEnable turns on the first camera and the camera script, shows and wires up to
 * four taunt buttons according to quantities, and OnDisable unwires them. A taunt button calls
 * Hash, which sends two RPCs to every client: TriggerHash with a precomputed animator trigger ID,
 * and PokemonNoise with the taunt number, which plays a sound chosen by the object's name.
 * ChangeCam switches between cam and cam2 and changes the body's shadow mode, using the renderers
 * that OnEnable collected into BodyMesh.
 */
using UnityEngine;

public class NetworkPlayer : Photon.MonoBehaviour {

    private AudioSource aSource;
	public GameObject cam;
    public GameObject cam2;
    public Transform body;
    [HideInInspector]
    public MeshRenderer[] BodyMesh;
    /// <summary>
    /// Highest taunt this player may use: One wires only the first button, Two adds the second,
    /// Three adds the second and third, and Four adds all three extra buttons.
    /// </summary>
    public Taunts quantities;
    /// <summary>
    /// Trigger names are hashed once, so the RPC carries an int that the receiver can pass straight
    /// to Animator.SetTrigger.
    /// </summary>
    private int oneHash = Animator.StringToHash("One");
    private int twoHash = Animator.StringToHash("Two");
    private int threeHash = Animator.StringToHash("Three");
    private int fourHash = Animator.StringToHash("Four");
    private UI ui;
    [SerializeField]
    private RotateCamera rc;

    public enum Taunts
    {
        One,
        Two,
        Three,
        Four
    }

    private void Awake()
    {
        // Resolved in Awake so that OnEnable and the sound RPC, which reads its clips from ui, can
        // both rely on it.
        ui = FindObjectOfType<UI>();
        aSource = GetComponent<AudioSource>();
    }

    private void OnEnable()
    {
        // Only the owning client shows this camera, takes the taunt buttons and switches views;
        // remote copies skip all of it.
        if (photonView.isMine)
        {
            cam.SetActive(true);
            rc.enabled = true;
            // Listeners are added on every enable and removed again in OnDisable.
            ui.OneBttn.onClick.AddListener(TauntOne);
            // Taunts.One has no case because its button is already wired above.
            switch (quantities)
            {
                case Taunts.Two:
                    ui.TwoButtn.gameObject.SetActive(true);
                    ui.TwoButtn.onClick.AddListener(TauntTwo);
                    break;
                case Taunts.Three:
                    ui.TwoButtn.gameObject.SetActive(true);
                    ui.TwoButtn.onClick.AddListener(TauntTwo);
                    ui.ThreeButtn.gameObject.SetActive(true);
                    ui.ThreeButtn.onClick.AddListener(TauntThree);
                    break;
                case Taunts.Four:
                    ui.TwoButtn.gameObject.SetActive(true);
                    ui.TwoButtn.onClick.AddListener(TauntTwo);
                    ui.ThreeButtn.gameObject.SetActive(true);
                    ui.ThreeButtn.onClick.AddListener(TauntThree);
                    ui.FourBttn.gameObject.SetActive(true);
                    ui.FourBttn.onClick.AddListener(TauntFour);
                    break;
            }
            ui.FirstPersonBttn.onClick.AddListener(ChangeCam);
            if (cam2.activeInHierarchy)
            {
                cam2.SetActive(false);
            }
            // Collected so that ChangeCam can switch shadows later: TwoSided while cam is in use,
            // On while cam2 is.
            BodyMesh = GetComponentsInChildren<MeshRenderer>();

            foreach (var item in BodyMesh)
            {
                item.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.TwoSided;
            }

        }
        



    }

    private void OnDisable()
    {
        // Removing a listener that was never added has no effect, so all four taunt buttons are
        // unwired whatever quantities was. The ui check covers a UI object that is missing or
        // already destroyed when this runs.
        if (photonView.isMine && ui != null)
        {
            ui.OneBttn.onClick.RemoveListener(TauntOne);
            ui.TwoButtn.onClick.RemoveListener(TauntTwo);
            ui.ThreeButtn.onClick.RemoveListener(TauntThree);
            ui.FourBttn.onClick.RemoveListener(TauntFour);
            ui.FirstPersonBttn.onClick.RemoveListener(ChangeCam);
        }
    }

    private void TauntOne() { Hash(1); }
    private void TauntTwo() { Hash(2); }
    private void TauntThree() { Hash(3); }
    private void TauntFour() { Hash(4); }

    /// <summary>
    /// Toggles on cam2's active state: when leaving cam2 it re-enables cam's Camera component and
    /// deactivates cam2; otherwise it disables cam's Camera, leaving that GameObject active, and
    /// activates cam2.
    /// </summary>
    private void ChangeCam()
    {
        if (cam2.activeInHierarchy)
        {
            cam.GetComponent<Camera>().enabled = true;
            cam2.SetActive(false);
            if (photonView.isMine)
            {
                foreach (var item in BodyMesh)
                {
                    item.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.TwoSided;
                }
            }
           
        }
        else
        {
            cam.GetComponent<Camera>().enabled = false;
            cam2.SetActive(true);
            if (photonView.isMine)
            {
                foreach (var item in BodyMesh)
                {
                    item.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
                }
            }
            
        }
    }


    /// <summary>
    /// Maps taunt number c to its trigger hash, e.g. c = 3 sends threeHash. Both RPCs use
    /// PhotonTargets.All, so the sender runs them too. A value outside 1 to 4 sends no trigger but
    /// still sends the sound RPC.
    /// </summary>
    private void Hash(int c)
    {
        switch (c)
        {
            case 1:
                photonView.RPC("TriggerHash", PhotonTargets.All, oneHash);
                break;
            case 2:
                photonView.RPC("TriggerHash", PhotonTargets.All, twoHash);
                break;
            case 3:
                photonView.RPC("TriggerHash", PhotonTargets.All, threeHash);
                break;
            case 4:
                photonView.RPC("TriggerHash", PhotonTargets.All, fourHash);
                break;
        }
        photonView.RPC("PokemonNoise", PhotonTargets.All, c);
    }

    [PunRPC]
    private void PokemonNoise(int i)
    {
        if (i == 1)
        {
            switch (transform.name)
            {
                case "Bulbasaur":
                    aSource.PlayOneShot(ui.smack);
                    break;
                case "Charizard":
                    aSource.PlayOneShot(ui.fire);
                    break;
                case "Charmeleon":
                    aSource.PlayOneShot(ui.fire);
                    break;
                case "Charmander":
                    aSource.PlayOneShot(ui.fire);
                    break;
                case "Squirtle":
                    aSource.PlayOneShot(ui.bubble);
                    break;
                case "Wartortle":
                    aSource.PlayOneShot(ui.bubble);
                    break;
                case "Blastoise":
                    aSource.PlayOneShot(ui.bubble);
                    break;
                case "Pikachu":
                    aSource.PlayOneShot(ui.thunder);
                    break;
                case "Mankey":
                    aSource.PlayOneShot(ui.smack);
                    break;
                case "Poliwhirl":
                    aSource.PlayOneShot(ui.smack);
                    break;
                case "Poliwag":
                    aSource.PlayOneShot(ui.smack);
                    break;
                case "Poliwrath":
                    aSource.PlayOneShot(ui.smack);
                    break;
                case "Wigglytuff":
                    aSource.PlayOneShot(ui.smack);
                    break;
                case "Snorlax":
                    aSource.PlayOneShot(ui.snore);
                    break;
                case "Articuno":
                    aSource.PlayOneShot(ui.ice);
                    break;
                case "Zapdos":
                    aSource.PlayOneShot(ui.thunder);
                    break;
                case "Mew":
                    aSource.PlayOneShot(ui.bubble);
                    break;
            }
        }
        // Taunt two plays a sound only for the names listed here, and two of them also spawn a
        // networked effect.
        if(i == 2)
        {
            switch (transform.name)
            {
                case "Charizard":
                    aSource.PlayOneShot(ui.fire);
                    break;
                case "Charmeleon":
                    aSource.PlayOneShot(ui.fire);
                    break;
                case "Blastoise":
                    aSource.PlayOneShot(ui.bubble);
                    break;
                case "Zapdos":
                    // Only the owner calls PhotonNetwork.Instantiate, so a single networked copy
                    // of the effect appears on every client.
                    if (photonView.isMine)
                    {
                        // The effect spawns at the Thunderspot child of the named child under this
                        // object and takes this object's rotation.
                        PhotonNetwork.Instantiate("Thunder", transform.Find("Zapdos").transform.Find("Thunderspot").position, transform.rotation, 0);
                    }
                    aSource.PlayOneShot(ui.thunder);
                    break;
                case "Moltres":
                    if (photonView.isMine)
                    {
                        PhotonNetwork.Instantiate("FireBlast", transform.position, transform.rotation, 0);
                    }
                    aSource.PlayOneShot(ui.fire);
                    break;
            }
        }
        if(i == 3)
        {
            switch (transform.name)
            {
                case "Zapdos":
                    break;
            }
        }
        if (i == 4)
        {
            switch (transform.name)
            {
                case "Zapdos":
                    break;
            }
        }
    }
}
