/*
 * Controls a thrown ball. At start it picks its solid box collider, stops that collider from
 * hitting the SeaBlocker object, and destroys the ball after ten seconds. Hitting a Finish-tagged
 * object freezes the ball, shows the flare and passes the ball to NewAnim.CatchGyar. Hitting Water
 * plays a splash sound and effect, then disables the solid collider. Caught restores physics.
 * NotCaught replaces the ball with the NewAssets1 ball_d prefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PxBall : MonoBehaviour
{
    public GameObject flare;
    public GameObject effect2;
    Rigidbody r;
    RaycastHit hit;

    BoxCollider bxc;

    IEnumerator Start()
    {
        r = GetComponent<Rigidbody>();

       BoxCollider[] bxcs = GetComponents<BoxCollider>();

        // When several non-trigger box colliders exist, the last one found wins; if only triggers
        // exist, bxc stays null.
        foreach (BoxCollider item in bxcs)
        {
            if (!item.isTrigger)
            {
                bxc = item;
            }
        }

        Physics.IgnoreCollision(GameObject.Find("SeaBlocker").GetComponent<BoxCollider>(), bxc);
        yield return new WaitForSeconds(10);
        Destroy(this.gameObject);
    }

    void Update()
    {
       
    }

    bool entered;

    void OnCollisionEnter(Collision c)
    {
        if (c.transform.CompareTag("Finish"))
        {
            // The coroutine runs synchronously up to its first yield, before entered is set. Its
            // !entered check therefore passes on the first Finish hit, while any later hit does
            // nothing.
            StartCoroutine(StartCaptureProcess());
            entered = true;
        }

        if (c.transform.CompareTag("Water"))
        {
            GameObject watereffect = FindObjectOfType<NewAssets1>().waterImpact;
            NewAssets1 assets = FindObjectOfType<NewAssets1>();
            assets.Play(assets.watrspl);
            GameObject k = Instantiate(watereffect, transform.position, Quaternion.identity);
            Destroy(k, 3f);
            bxc.enabled = false;
        }


    }

    bool inWater;

    void OnCollisionExit(Collision c)
    {
        if (c.transform.CompareTag("Water"))
        {
            inWater = false;
        }
    }

    IEnumerator StartCaptureProcess()
    {
        if (!entered)
        {
            flare.SetActive(true);
            r.useGravity = false;
            r.freezeRotation = true;
            r.velocity = Vector3.zero;
            r.rotation = Quaternion.Euler(-90, 0, 0);

            StartCoroutine(FindObjectOfType<NewAnim>().CatchGyar(this.gameObject));

            yield return new WaitForSeconds(3f);
            if (flare.activeInHierarchy)
            {
                flare.SetActive(false);
            }
            effect2.SetActive(true);
        }
    }

    IEnumerator WaterF()
    {
        bxc.enabled = false;

        while (inWater)
        {
            print("inwater");
            yield return null;
        }
        bxc.enabled = true;
    }


    public void Caught()
    {
        flare.SetActive(false);
        r.useGravity = true;
        r.freezeRotation = false;
    }

    public void NotCaught()
    {

        GameObject c = FindObjectOfType<NewAssets1>().ball_d;
        Instantiate(c, transform.position, transform.rotation);
        Destroy(this.gameObject);



    }

}
