/*
 * Moves a spawned creature in one of two modes set by the follow flag. When not following, Move
 * toggles walking and idling while Ran turns it at random, each rescheduling itself by coroutine,
 * and Duration removes it after timer seconds. When following, FixedUpdate turns it toward the
 * player, walks while farther than 3 units and climbs one-block Ground steps. Scene references and
 * the animator are found in Start only in the Game scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class PokemonMovement : MonoBehaviour {

    VoxelManager M;
    Animator anim;
    Transform P;
    VoxelPlayer p;
    RaycastHit hit;

    CharacterCollider c;
    public CharacterMotor motor;
    Vector3 lastPos;

    public float speed;
    [HideInInspector] public bool move;
    [HideInInspector] public bool follow;
    /// <summary>
    /// Lifetime in seconds before Duration removes the creature.
    /// </summary>
    [HideInInspector] public float timer = 100;
    [HideInInspector] public float stalltimer = 2;
    /// <summary>
    /// Counter that lets a newer ChangeRotation cancel an older one.
    /// </summary>
    int rotationId;
    public string thisName;

    public T Legend;
    /// <summary>
    /// Moltres uses a Fly animator bool instead of the Walk and Idle pair.
    /// </summary>
    public enum T { None, Moltres }






    void Start () 
    {
        if (Loader.SceneName() == "Game")
        {
            M = FindObjectOfType<VoxelManager>();
            P = FindObjectOfType<VoxelPlayer>().transform;
            p = P.GetComponent<VoxelPlayer>();
            c = GetComponent<CharacterCollider>();
            lastPos = transform.position;

            AnimChecker();
        }

        if (follow == false)
            StartCoroutine(Duration());
	}

    void AnimChecker()
    {
        if (anim == null)
        {
            anim = GetComponent<Animator>();
            if (anim == null)
                anim = GetComponentInChildren<Animator>();
        }
    }

    /// <summary>
    /// Unity runs OnEnable before Start, so anim can still be null when Move is called here; Move
    /// fetches it itself.
    /// </summary>
    private void OnEnable()
    {
        if (follow == false)
        {
            StartCoroutine(RandomMovement(3));
            Move();
        }
    }

    void Move ()
    {
        if (anim == null)
            AnimChecker();

        if (follow == false)
        {
            // Random.Range with ints excludes the upper bound, so each walk or idle phase lasts 3
            // to 6 seconds.
            int time = Random.Range(3, 7);
            // Flipping and rescheduling keeps Move alternating walk and idle; the cycle ends once
            // follow is true when Move runs.
            move = !move;
            StartCoroutine(MoveAfter(time));

            if (move)
            {
                if (Legend == T.None)
                {
                    anim.SetBool("Walk", true);
                    anim.SetBool("Idle", false);
                }
                else if (Legend == T.Moltres)
                {
                    anim.SetBool("Fly", true);
                }
            }
            else
            {
                if (Legend == T.None)
                {
                    anim.SetBool("Walk", false);
                    anim.SetBool("Idle", true);
                }
            }
        }
    }

    IEnumerator MoveAfter(int s)
    {
        yield return new WaitForSeconds(s);
        Move();
    }

    IEnumerator RandomMovement (int t)
    {
        // Checks follow only when it starts; it then waits t seconds and calls Ran, which starts
        // it again.
        if (follow == false)
        {
            yield return new WaitForSeconds(t);
            Ran();
        }
    }

    IEnumerator Duration ()
    {
        yield return new WaitForSeconds(timer);
        // In the Game scene the player's count drops before destruction; elsewhere only the Photon
        // master client acts, lowering the count on its own player and destroying over the
        // network.
        if (Loader.SceneName() == "Game")
        {
            p.currentPokemonAmt--;
            Destroy(this.gameObject);
        }
        else
        {
            if (PhotonNetwork.isMasterClient)
            {
                foreach (VoxelPlayer pl in FindObjectsOfType<VoxelPlayer>())
                {
                    if (pl.GetComponent<PhotonView>().isMine)
                        pl.currentPokemonAmt--;
                }
                PhotonNetwork.Destroy(this.gameObject);
            }
        }
    }

    void Ran ()
    {
        // Six equal choices: four fixed headings (90, -90, 0, 180) or a 45-degree turn either way
        // from the current heading.
        int changeRotation = Random.Range(0, 6);
        int time = Random.Range(3, 5);

        if (changeRotation == 0)
        {
            StartCoroutine(ChangeRotation(90));
        }
        else if (changeRotation == 1)
        {
            StartCoroutine(ChangeRotation(-90));
        }
        else if (changeRotation == 2)
        {
            StartCoroutine(ChangeRotation(0));
        }
        else if (changeRotation == 3)
        {
            StartCoroutine(ChangeRotation(180));
        }
        else if (changeRotation == 4)
        {
            StartCoroutine(ChangeRotation(transform.eulerAngles.y + 45));
        }
        else if (changeRotation == 5)
        {
            StartCoroutine(ChangeRotation(transform.eulerAngles.y - 45));
        }

        StartCoroutine(RandomMovement(time));
    }

    IEnumerator ChangeRotation (float goalRotation)
    {
        // Starting a rotation bumps the shared id, so any older ChangeRotation loop sees a
        // mismatch and ends on its next frame.
        int id = ++rotationId;
        while (id == rotationId && transform.rotation != Quaternion.AngleAxis(goalRotation, Vector3.up))
        {
            var newRotation = Quaternion.AngleAxis(goalRotation, Vector3.up);
            // Each frame covers 0.7 × deltaTime of the remaining angle, so the turn slows as it
            // nears the goal.
            transform.rotation = Quaternion.Slerp(transform.rotation, newRotation, .7f * Time.deltaTime);
            yield return null;
        }
    }
	
    void FixedUpdate ()
    {
        // TransformDirection ignores scale, so this world-space ray direction keeps length 3.
        Vector3 fwd = transform.TransformDirection(new Vector3(0, 0, 3f));

        if (follow)
        {
            float dist = Vector3.Distance(transform.position, P.transform.position);
            Vector3 goalDir = new Vector3(P.position.x, transform.position.y, P.position.z);
            transform.LookAt(goalDir);

            // A distance of exactly 3.0 idles; 3.2 walks.
            if (dist > 3)
            {
                move = true;

                anim.SetBool("Walk", true);
                anim.SetBool("Idle", false);
            }
            else if (dist <= 3)
            {
                move = false;
                
                anim.SetBool("Walk", false);
                anim.SetBool("Idle", true);
            }

            // A Ground-tagged hit within 1 unit ahead counts as a one-block step. The creature is
            // lifted 1 up and 1 along its forward direction. Any other hit that close stops movement for this
            // step.
            if (Physics.Raycast(transform.position, fwd, out hit, 3))
            {
                if (hit.distance <= 1)
                {
                    if (hit.transform.tag == "Ground")
                    {
                        Vector3 newPos = transform.position + Vector3.up + transform.forward;
                        transform.position = newPos;
                    }
                    else
                    {
                        move = false;
                    }
                }
            }
        }

        // Time.deltaTime inside FixedUpdate gives the fixed step, so speed is in units per second.
        if (move)
        {
            if (follow)
                transform.position += transform.forward * speed * Time.deltaTime;
            else
                transform.Translate(Vector3.forward * speed * Time.deltaTime);
        }
    }

    /// <summary>
    /// Measures movement since the previous call and stores the new position; a 0.0005 shift
    /// returns false.
    /// </summary>
    bool Moved ()
    {
        Vector3 delta = transform.position - lastPos;
        lastPos = transform.position;
        return delta.magnitude > 0.001;
    }
}
