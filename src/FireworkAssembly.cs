/*
 * Shows random child fireworks in an endless cycle. All children start hidden. Each round picks
 * three different children, turns them on one by one at 1.5-second intervals, turns them off in
 * the same order, and then starts a new round. The fireworks array caches the children by index so
 * the coroutine can reach them through its random picks.
 */
using UnityEngine;
using System.Collections;

public class FireworkAssembly : MonoBehaviour {
    private Transform[] fireworks;
    public AudioSource a;
	// Use this for initialization
	void Start () {
        fireworks = new Transform[transform.childCount];


        for (int i = 0; i < transform.childCount; i++)
        {
            fireworks[i] = transform.GetChild(i);
        }

        foreach (Transform t in transform)
        {
            t.gameObject.SetActive(false);
        }

        StartCoroutine(UpdateFireWorks());
	}

    IEnumerator UpdateFireWorks()
    {
        int r = Random.Range(0, transform.childCount);
        int rr = Random.Range(0, transform.childCount);
        int rrr = Random.Range(0, transform.childCount);

        // These loops redraw until all three picks differ, which needs at least three children or
        // they never end.
        while (rr == r)
        {
            rr = Random.Range(0, transform.childCount);
        }

        while (rrr == rr || rrr == r)
        {
            rrr = Random.Range(0, transform.childCount);
        }

        Transform t = fireworks[r];
        Transform tt = fireworks[rr];
        Transform ttt = fireworks[rrr];
        t.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);

        tt.gameObject.SetActive(true);
        
        yield return new WaitForSeconds(1.5f);

        ttt.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);

        t.gameObject.SetActive(false);
        yield return new WaitForSeconds(1.5f);

        tt.gameObject.SetActive(false);
        yield return new WaitForSeconds(1.5f);

        ttt.gameObject.SetActive(false);
        yield return null;
        // Each round starts a fresh coroutine after one frame instead of looping inside this one.
        StartCoroutine(UpdateFireWorks());

    }
}
