/*
 * When a non-Player object collides with this one, this casts a ray straight down from that
 * object's position into the voxel map, up to 100 units. If the ray hits a solid block, this
 * object moves to one unit above the other object.
 */
using UnityEngine;

public class RaycastCollider : MonoBehaviour
{
    
    void OnCollisionEnter(Collision c)
    {
        // The filter is on the object's name, not its tag, so only an object named exactly Player
        // is skipped.
        if(c.transform.name != "Player")
        {
            Vector3i block, adjacent;

            Ray down = new Ray(c.transform.position, Vector3.down);
            // If the other object carries a CharacterMotor, its enabled flag is passed to the map
            // raycast.
            CharacterMotor motor = c.transform.gameObject.GetComponent<CharacterMotor>();
            bool f = motor != null && motor.enabled;
            DataBlock b = MapRayIntersection.Raycast(Map.instance, down, 100f, out block, out adjacent, f);

            if (!b.IsSolid() && !b.IsFluid()) adjacent = block;

            if (b.IsSolid())
            {
                transform.position = new Vector3(c.transform.position.x, c.transform.position.y +1f, c.transform.position.z);
                print("moved " + c.transform.name + "by raycoll");
            }
        }
    }
}
