/*
 * Resolves a thrown ball hitting a creature. The collision handler hides the struck object and
 * starts the particles. Check then finds its name in the manager's four rarity lists to get a tier
 * from 1 to 4, and Rate combines that tier with the player's ball type into one random roll.
 * Capture plays the particles for three seconds and then either leaves the creature hidden or
 * brings it back and removes the ball. The manager and player are looked up once in Awake, and
 * Check uses both on every hit.
 */
using UnityEngine;
using System.Collections;

public class Pixelball : MonoBehaviour {
    public GameObject ParticlePrefab; //Particles happen in the center of the ball
    /// <summary>
    /// Set on a hit and kept so a failed roll can reactivate the same object.
    /// </summary>
    public GameObject CapturedPKM;
    /// <summary>
    /// Source of the Commons, Semi, Rares and Legends lists that Check searches by name.
    /// </summary>
    VoxelManager m;
    /// <summary>
    /// Its BallType decides the first argument Check passes to Rate.
    /// </summary>
    VoxelPlayer VP;

    void Awake()
    {
        // Both lookups take the first matching object in the scene, and Check uses them without a
        // null check.
        m = GameObject.FindObjectOfType<VoxelManager>();
        VP = GameObject.FindObjectOfType<VoxelPlayer>();
    }
    void OnCollisionEnter (Collision c)
    {
        // Only objects tagged exactly "Pokemon" start a capture, and any other collision does
        // nothing here.
        if (c.transform.tag == "Pokemon") { //Checker for collision with pokemon
            Vector3 PokePos = c.transform.position;
            CapturedPKM = c.gameObject;
            // Hiding the target first keeps it out of play during the three-second wait in
            // Capture, whatever the outcome.
            c.gameObject.SetActive(false);
            ParticlePrefab.SetActive(true);
            string name = c.gameObject.GetComponent<PokemonMovement>().thisName;
            Check(name);
        }
    }


    /// <summary>
    /// The lists are searched nested: the Semi scan runs for each Commons entry that does not
    /// match, Rares inside that, and Legends innermost. The first match calls Rate once and
    /// returns. A name found nowhere leads to no Rate call, and an empty Commons list means no
    /// other list is searched either.
    /// </summary>
    void Check(string n)
    {
        //Checks
        foreach (var s in m.Commons)
        {
            if (n == s.name)
            {
                //For pokeballs
                switch (VP.BallType)
                {
                    // Ball type maps to 1 to 4, and the list's tier is the second argument, here
                    // 1. A ball type outside these four cases calls nothing.
                    case VoxelPlayer.T.Pixelball:
                        Rate(1, 1);
                        break;
                    case VoxelPlayer.T.Greatball:
                        Rate(2, 1);
                        break;
                    case VoxelPlayer.T.Superball:
                        Rate(3, 1);
                        break;
                    case VoxelPlayer.T.Extremeball:
                        Rate(4, 1);
                        break;
                }
                //End of pokeballs
                return;
            }
            else
            {
                foreach (var x in m.Semi)
                {
                    if (n == x.name)
                    {
                        //For pokeballs
                        switch (VP.BallType)
                        {
                            case VoxelPlayer.T.Pixelball:
                                Rate(1, 2);
                                break;
                            case VoxelPlayer.T.Greatball:
                                Rate(2, 2);
                                break;
                            case VoxelPlayer.T.Superball:
                                Rate(3, 2);
                                break;
                            case VoxelPlayer.T.Extremeball:
                                Rate(4, 2);
                                break;
                        }
                        //End of pokeballs
                        return;
                    }
                    else
                    {
                        foreach (var c in m.Rares)
                        {
                            if (n == c.name)
                            {
                                //For pokeballs
                                switch (VP.BallType)
                                {
                                    case VoxelPlayer.T.Pixelball:
                                        Rate(1, 3);
                                        break;
                                    case VoxelPlayer.T.Greatball:
                                        Rate(2, 3);
                                        break;
                                    case VoxelPlayer.T.Superball:
                                        Rate(3, 3);
                                        break;
                                    case VoxelPlayer.T.Extremeball:
                                        Rate(4, 3);
                                        break;
                                }
                                //End of pokeballs
                                return;
                            }
                            else
                            {
                                foreach(var l in m.Legends)
                                {
                                    if(n == l.name)
                                    {
                                        //For pokeballs
                                        switch (VP.BallType)
                                        {
                                            case VoxelPlayer.T.Pixelball:
                                                Rate(1, 4);
                                                break;
                                            case VoxelPlayer.T.Greatball:
                                                Rate(2, 4);
                                                break;
                                            case VoxelPlayer.T.Superball:
                                                Rate(3, 4);
                                                break;
                                            case VoxelPlayer.T.Extremeball:
                                                Rate(4, 4);
                                                break;
                                        }
                                        //End of pokeballs
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// v is the ball tier and CaptureChance the rarity tier, both 1 to 4. Each case draws an
    /// integer from 0 up to an exclusive bound that rises with rarity and falls with ball tier. The
    /// same test r &lt;= 30 decides every case, so the success odds are 31 divided by the bound.
    /// </summary>
    void Rate(int v, int CaptureChance)
    {
        
        // A v outside 1 to 4 matches no case, so there is no roll and no Capture coroutine.
        switch (v)
        {
            case 1:
                // Example: a basic ball on a common draws 0 to 99, and 31 of those 100 values
                // pass, about 31%. On a legend the bound is 180, giving 31/180, about 17%.
                int r = Random.Range(0, 100); //Common
                if (CaptureChance == 2) r = Random.Range(0, 105); //Semi
                else if (CaptureChance == 3) r = Random.Range(0, 120); //Rare
                else if (CaptureChance == 4) r = Random.Range(0, 180); //Legend

                // Capture(1) keeps the creature hidden, and Capture(0) restores it.
                if (r <= 30)
                    StartCoroutine(Capture(1));
                else
                    StartCoroutine(Capture(0));
                break;

            case 2:
                int r2 = Random.Range(0, 95);
                if (CaptureChance == 2) r2 = Random.Range(0, 100);
                else if (CaptureChance == 3) r2 = Random.Range(0, 115);
                else if (CaptureChance == 4) r2 = Random.Range(0, 160);

                if (r2 <= 30)
                    StartCoroutine(Capture(1));
                else
                    StartCoroutine(Capture(0));
                break;

            case 3:
                int r3 = Random.Range(0, 90);
                if (CaptureChance == 2) r3 = Random.Range(0, 95);
                else if (CaptureChance == 3) r3 = Random.Range(0, 105);
                else if (CaptureChance == 4) r3 = Random.Range(0, 140);

                if (r3 <= 30)
                    StartCoroutine(Capture(1));
                else
                    StartCoroutine(Capture(0));
                break;

            case 4:
                // For the best ball, a legend gives 31/120, about 26%, and a common gives 31/85,
                // about 36%.
                int r4 = Random.Range(0, 85);
                if (CaptureChance == 2) r4 = Random.Range(0, 90);
                else if (CaptureChance == 3) r4 = Random.Range(0, 100);
                else if (CaptureChance == 4) r4 = Random.Range(0, 120);

                if (r4 <= 30)
                    StartCoroutine(Capture(1));
                else
                    StartCoroutine(Capture(0));
                break;
        }
    }

    /// <summary>
    /// Both branches play the particles for three seconds. Only the branch where i is not 1
    /// reactivates CapturedPKM and destroys this ball, while i == 1 leaves the creature inactive
    /// and the ball in place.
    /// </summary>
    IEnumerator Capture(int i)
    {
        // This checks the ball's own object name, not the creature's, and a match forces the
        // outcome that keeps the creature hidden.
        if (transform.name == "Darkrai") i = 1;
        if (i == 1)
        {
            ParticlePrefab.SetActive(true);
            yield return new WaitForSeconds(3f);
            ParticlePrefab.SetActive(false);
        }
        else
        {
            ParticlePrefab.SetActive(true);
            yield return new WaitForSeconds(3f);
            ParticlePrefab.SetActive(false);
            CapturedPKM.SetActive(true);
            // The ball is removed only after the creature has been reactivated.
            Destroy(this.gameObject);
        }
    }
    
}
