/*
 * A trigger volume that teleports any collider tagged Player. The destination is ResetVector when
 * option is None, or the Manager's CenterReturnSpot when option is ReturnSpot.
 */
using UnityEngine;

public class PositionReset : MonoBehaviour
{
    public Vector3 ResetVector;
    public enum Option { None, ReturnSpot };
    public Option option;

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            if (option == Option.None)
            {
                col.transform.position = ResetVector;
            }

            if (option == Option.ReturnSpot)
            {
                Vector3 ReturnVector = FindObjectOfType<Manager>().CenterReturnSpot.position;
                col.transform.position = ReturnVector;
            }
        }
    }
}
