/*
 * Moves this object forward at forwardSpeed units per second on every physics step. Every
 * `seconds` seconds it also turns 90 degrees left or right about Y, or does not turn when Turn is
 * None.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RunningScript : MonoBehaviour {

    Transform t;
    public enum T { None, Left, Right};
    public T Turn;

    public float seconds = 3f;

    public float forwardSpeed = 3f;

	// Use this for initialization
	void Start ()
    {
        t = transform;
        StartCoroutine(Meantime());
	}
	
    IEnumerator Meantime()
    {
        yield return new WaitForSeconds(seconds);

        switch (Turn)
        {
            case T.Left:
                float leftAngle = -90f;
                t.Rotate(0, leftAngle, 0);
                break;

            case T.Right:
                float rightAngle = 90f;
                t.Rotate(0, rightAngle, 0);
                break;
        }


        // Each run starts the next rather than looping. The wait is rebuilt each round, so a
        // changed seconds value applies to the following turn.
        StartCoroutine(Meantime());
        yield return null;
    }

    void FixedUpdate()
    {
        transform.position += transform.forward * Time.deltaTime * forwardSpeed;
    }
}
