/*
 * Runs the starter-choice intro scene. Start fades the black overlay out, starts the timed
 * IntroDialogue coroutine and schedules a repeating Squirtle taunt. IntroDialogue steps through
 * four lines, then fades through black to switch from cam to cam2 and shows txt2. In Update a left
 * click raycasts from Camera.main, and a hit on an object named Charmander, Squirtle or Bulbasaur
 * starts PickStarter. PickStarter saves that name once, swaps back to cam, shows a farewell line
 * and loads the Menu scene; Space toggles PokemonStats fast-forward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tut : MonoBehaviour
{

	public Animator OaksAnim;
	public Animator SquirAnim;
	public Text txt;
	public Text txt2;
	public Image blk;
	public GameObject cam;
	public GameObject cam2;

	// Use this for initialization
	void Start () {

		blk.CrossFadeAlpha(1, 0.01f, false);
		blk.CrossFadeAlpha(0, 1, false);
		
		StartCoroutine (IntroDialogue ());				
		// Taunt first runs 15 seconds after Start and then every 3 seconds; each run fires trigger
		// One and sets Idle one second later.
		InvokeRepeating("Taunt", 15,3);		
	}

	void Taunt()
	{
		SquirAnim.SetTrigger ("One");	
		Invoke ("BackToIdle", 1);
	}

	void BackToIdle()
	{
		SquirAnim.SetBool ("Idle", true);
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {

				if (hit.collider != null) {					
					if (hit.transform.name == "Charmander" || hit.transform.name == "Squirtle" || hit.transform.name == "Bulbasaur") {
						StartCoroutine (PickStarter (hit.transform.name));
					}
				}

			}
		}
		
			if (Input.GetKeyDown(KeyCode.Space))
			{
				PokemonStats.FastForwardToggle();
            }
    }
	
	IEnumerator IntroDialogue()
	{
		// Timings add up: 5 + 4×7 + 1 + 1.5 + 0.5 gives about 36 seconds before txt2 appears.
		yield return new WaitForSeconds (5);
		txt.text = "Welcome to this world filled with monsters!";
		yield return new WaitForSeconds (7);
		txt.text = "I have a tiny selection of rare monsters for you!";
		yield return new WaitForSeconds (7);
		txt.text = "Once selected, you will start your very own adventure!";
		yield return new WaitForSeconds (7);
		txt.text = "Take good care of your partner, it will take you far!";
		yield return new WaitForSeconds (7);
		txt.CrossFadeAlpha (0, 1, false);
		yield return new WaitForSeconds (1);
		txt.gameObject.SetActive (false);
		blk.CrossFadeAlpha (1, 1, false);
		yield return new WaitForSeconds (1.5f);
		cam.SetActive (false);
		cam2.SetActive (true);
		blk.CrossFadeAlpha (0, 1, false);
		yield return new WaitForSeconds (0.5f);
		txt2.gameObject.SetActive (true);
	}


	IEnumerator PickStarter(string s)
	{

        // Only the first pick is stored: once Slot1 is non-empty, later picks play the exit
        // sequence without overwriting it or the two flags.
        if (string.IsNullOrEmpty(ZPlayerPrefs.GetString("Slot1")))
        {
            ZPlayerPrefs.SetString("Slot1", s);
            PlayerPrefs.SetInt("Completed", 1);
            PlayerPrefs.SetInt("IO", 1);


        }
        blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds (1);
		blk.CrossFadeAlpha (0, 1, false);
		cam2.SetActive (false);
		cam.SetActive (true);
		txt2.gameObject.SetActive (false);
		yield return new WaitForSeconds (1);
		txt.gameObject.SetActive (true);
		txt.text = "A magnificant world lies ahead of you! Good luck and have fun!";
		yield return new WaitForSeconds (7);
		blk.CrossFadeAlpha (1, 1, false);
		txt.text = string.Empty;
		yield return new WaitForSeconds (3);
		Loader.Load ("Menu");

	}
}
