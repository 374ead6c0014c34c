/*
 * Capsule collider for a character moving through the block map. Move shifts the transform by a
 * delta, then MapCharacterCollision pushes it out of blocks and calls back OnCollision for each
 * contact. OnCollision keeps the steepest upward contact, which IsGrounded reads. The capsule runs
 * from the transform position up by height, with a sphere of radius at each end. Objects not named
 * Player are also snapped onto the block below after 2.5 seconds, and objects not tagged Player
 * periodically step up over a solid block in front of them when they touch something.
 */
using UnityEngine;
using System;

public class CharacterCollider : MonoBehaviour
{
	public float height;
	public float radius;
	/// <summary>
	/// Gets Time.deltaTime added on every OnCollision call, which can happen up to three times per
	/// Move, so the forward step-up check runs each time it passes 1.
	/// </summary>
	float period = 0f;
	float jumpTimer = 1f;

	[System.NonSerialized]
	internal Vector3 groundPoint;
	[System.NonSerialized]
	internal Vector3 groundNormal;
	[System.NonSerialized]
	internal Vector3 velocity;

	CharacterMotor motor;
	PokemonMovement pm;
	[System.NonSerialized]
	internal bool Colliding = false;

	void Start()
	{
		if (transform.name != "Player")
		{
			motor = GetComponent<CharacterMotor>();
			pm = GetComponent<PokemonMovement>();
            StartCoroutine(X());
		}
	}

	void Update()
	{
		if (jumpTimer > 0f)
		{
			jumpTimer -= Time.deltaTime;
		}
	}

    /// <summary>
    /// Waits 2.5 s. Then, only if y is strictly between 100 and 200, it casts a ray straight down
    /// up to 110 units, and on a solid hit it sets y to blockPos.y + 1 so the object stands on that
    /// block.
    /// </summary>
    System.Collections.IEnumerator X()
    {
        yield return new WaitForSeconds(2.5f);

        if (transform.position.y > 100 && transform.position.y < 200)
        {
            Vector3i blockPos, solid;
            Ray ray = new Ray(transform.position, Vector3.down);

            bool colliderEnabled = motor.enabled;

            var blockUnderPlayer = MapRayIntersection.Raycast(Map.instance, ray, 110, out blockPos, out solid, colliderEnabled);

            if (!blockUnderPlayer.IsSolid() && !blockUnderPlayer.IsFluid())
            {
                solid = blockPos;
            }

            if (blockUnderPlayer.IsSolid())
            {
                transform.position = new Vector3(transform.position.x, blockPos.y + 1, transform.position.z);
            }
        }
    }

	void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.green;
		Gizmos.DrawWireSphere(GetBottomSphereCenter(), radius);
		Gizmos.DrawWireSphere(GetTopSphereCenter(), radius);

		if (IsGrounded())
		{
			Gizmos.color = Color.red;
			Gizmos.DrawRay(groundPoint, groundNormal * 0.5f);
		}
	}

	public void Move(Vector3 delta)
	{
		Vector3 position = transform.position;
		transform.position += delta;
		velocity = delta;

		// Cleared before the collision pass so that OnCollision keeps only normals found during
		// this move; if no contact sets them, IsGrounded is false afterwards.
		groundPoint = groundNormal = Vector3.zero;

		MapCharacterCollision.Collision(Map.instance, this);

		// Velocity is the real displacement after the pushes, with upward speed capped at delta.y:
		// falling with delta.y = -0.2 and being pushed to +0.3 still records -0.2.
		velocity = transform.position - position;
		if (velocity.y > 0)
			velocity.y = Mathf.Min(velocity.y, delta.y);
	}

    public void OnCollision(Vector3 point, Vector3 normal, Vector3i blockPos)
    {
        Debug.DrawRay(point, normal / 2, Color.blue);

        // On any contact, an object named Cube moves its parent to one unit above its own position
        // and destroys itself.
        if (transform.name == "Cube")
        {
            Vector3 position = new Vector3(transform.position.x, transform.position.y + 1.0f, transform.position.z);
            transform.parent.position = position;
            Destroy(gameObject);
        }

        if (transform.tag != "Player")
        {
            if (period > 1.0f)
            {
                period = 0;
                Vector3i blockPos2, solid;

                Ray ray = new Ray(transform.position, transform.forward);

                bool colliderEnabled = motor.enabled;

                var blockInFrontOfPokemon = MapRayIntersection.Raycast(Map.instance, ray, 1, out blockPos2, out solid, colliderEnabled);

                if (!blockInFrontOfPokemon.IsSolid() && !blockInFrontOfPokemon.IsFluid())
                {
                    solid = blockPos2;
                }

                if (blockInFrontOfPokemon.IsSolid())
                {
                    // Solid blocks with these three names are not stepped over.
                    if (blockInFrontOfPokemon.block.name == "Darkwood" ||
                        blockInFrontOfPokemon.block.name == "Birchwood" ||
                        blockInFrontOfPokemon.block.name == "LightWood")
                    {
                        return;
                    }
                    transform.position = new Vector3(transform.position.x, transform.position.y + 1.0f, transform.position.z);
                }
            }
            period += Time.deltaTime;
        }

        // Only while moving down, and only for an upward normal (y > 0.001) steeper than the one
        // already stored, does the contact become the ground.
        if (velocity.y < 0 && normal.y > 0.001f && normal.y > groundNormal.y)
        {
            groundPoint = point;
            groundNormal = normal;
        }

    }

	public Vector3 GetBottomSphereCenter()
	{
		return transform.position + Vector3.up * radius;
	}

	public Vector3 GetTopSphereCenter()
	{
		// With height 2 and radius 0.5 the spheres sit at y+0.5 and y+1.5, so the capsule spans y
		// to y+2.
		return transform.position + Vector3.up * (height - radius);
	}

	public bool IsGrounded()
	{
		return groundNormal.y > 0;
	}

}
