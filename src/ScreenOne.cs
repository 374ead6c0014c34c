/*
 * Plays a timed appearance of guyAnim each time this object is enabled. While active, the guy
 * walks forward 5 units per second, and he is reset to his Awake position each time he is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScreenOne : MonoBehaviour {

    public GameObject guyAnim;
    Vector3 oP;

	// Use this for initialization
	void Awake ()
    {
        oP = guyAnim.transform.position;
	}

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        StartCoroutine(ShowGuy());
    }

    // Update is called once per frame
    void Update ()
    {
        if (guyAnim.activeInHierarchy)
        {
            guyAnim.transform.Translate(Vector3.forward * 5f * Time.deltaTime);
        }
	}

    /// <summary>
    /// Timeline from enable: shown at 5 s, hidden at 25 s, shown again at 45 s, hidden at 55 s.
    /// </summary>
    IEnumerator ShowGuy()
    {
        yield return new WaitForSeconds(5f);
        guyAnim.SetActive(true);
        guyAnim.transform.position = oP;
        yield return new WaitForSeconds(20f);
        guyAnim.SetActive(false);
        yield return new WaitForSeconds(20f);
        guyAnim.SetActive(true);
        guyAnim.transform.position = oP;
        yield return new WaitForSeconds(10f);
        guyAnim.SetActive(false);
    }
}
