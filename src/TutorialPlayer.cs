/*
 * Polls a ray from the main camera each frame inside two coroutines. StartLooking ends once the
 * ray hits an object tagged Pokemon, then disables RotateCamera on this object. ChoosePKM keeps
 * polling until Choose saves a name to PlayerPrefs Slot1, destroys the object with that name and
 * clears choosingPKM. ChoosePKM then sends Continue4 to the NewAnim cached in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialPlayer : MonoBehaviour {

    Transform cam;
    NewAnim na;
    bool lookTime;
    bool choosingPKM;

	// Use this for initialization
	void Start () {
        cam = Camera.main.transform;
        na = FindObjectOfType<NewAnim>();        
    }


    void Update()
    {

    }

    public IEnumerator StartLooking()
    {
        lookTime = true;
        while(lookTime)
        {
            // The ray's reach comes from the maxDistance of 7, not from the length of fwd.
            var fwd = cam.TransformDirection(new Vector3(0, 0, 7));
            RaycastHit hit;
            if (Physics.Raycast(cam.position, fwd, out hit, 7))
            {
                if (hit.transform.tag == "Pokemon")
                {
                    lookTime = false;
                    yield return null;
                }

            }
            Debug.DrawLine(cam.position, fwd, Color.cyan);
            yield return null;
        }
        NewAnim na = FindObjectOfType<NewAnim>();

        GetComponent<RotateCamera>().enabled = false;



    }

    public IEnumerator ChoosePKM()
    {
        choosingPKM = true;
        while (choosingPKM)
        {
            var fwd = cam.TransformDirection(new Vector3(0, 0, 7));
            RaycastHit hit;
            if (Physics.Raycast(cam.position, fwd, out hit, 7))
            {
                if (hit.transform.name == "Squirtle")
                {
                    yield return null;
                }
                if (hit.transform.name == "Charmander")
                {
                    yield return null;
                }
                if (hit.transform.name == "Bulbasaur")
                {
                    yield return null;
                }

            }
            yield return null;
        }
        // Needs Start to have run and found a NewAnim, since na is used here without a check.
        na.SendMessage("Continue4");
    }

    public void Choose(string s)
    {
        PlayerPrefs.SetString("Slot1", s);
        Destroy(GameObject.Find(s));
        choosingPKM = false;
    }

}
