/*
 * Reveals a result panel in steps. The Go button is hidden first. After timed pauses, each
 * NewAssets1 flag (collectPotions, caughtGyar, escapeScene) shows either its y or its x marker,
 * and then x4 appears regardless.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ResultPanel : MonoBehaviour {

    public GameObject y1, y2, y3;
    public GameObject x1, x2, x3, x4;

    public Button GoButton;

    NewAssets1 na;

    // Use this for initialization
    void Start () {
        na = FindObjectOfType<NewAssets1>();
        StartCoroutine(UpdateRecord());
    }
	
    IEnumerator UpdateRecord()
    {
        GoButton.gameObject.SetActive(false);


        yield return new WaitForSeconds(1);

        if (na.collectPotions)
        {
            y1.SetActive(true);
        }
        else
        {
            x1.SetActive(true);
        }

        yield return new WaitForSeconds(1.3f);

        if (na.caughtGyar)
        {
            y2.SetActive(true);
        }
        else
        {
            x2.SetActive(true);
        }

        yield return new WaitForSeconds(1.3f);

        if (na.escapeScene)
        {
            y3.SetActive(true);
        }
        else
        {
            x3.SetActive(true);
        }

        yield return new WaitForSeconds(1.3f);
        x4.SetActive(true);


        // The pauses add up to 1 + 1.3 + 1.3 + 1.3 + 2 = 6.9 seconds from Start until the Go
        // button returns.
        yield return new WaitForSeconds(2f);

        GoButton.gameObject.SetActive(true);
        // Fades to full alpha over one second. GetComponentInChildren checks the button's own
        // object first, so both calls may fade the same Image.
        GoButton.GetComponent<Image>().CrossFadeAlpha(1, 1, false);
        GoButton.GetComponentInChildren<Image>().CrossFadeAlpha(1, 1, false);




    }
	
}
