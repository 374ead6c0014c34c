/*
 * Resolves a character capsule against map blocks in three passes. Each pass scans every block
 * cell overlapping the capsule's bounds and keeps the contact nearest the capsule axis. It then
 * pushes the transform out by that contact's delta and reports the contact to the character's
 * OnCollision. A pass that finds no contact leaves the character where it is.
 */
using UnityEngine;

public static class MapCharacterCollision
{
	public static void Collision(Map map, CharacterCollider character)
	{
		for (int i = 0; i < 3; i++)
		{
			Vector3i blockPos = Vector3i.zero;
			Contact contact = GetClosestContact(map, character, ref blockPos);
			if (contact == null)
				continue;

			float h = character.transform.position.y;

			float delta = contact.blockPoint.y - h;
			Vector3 normal = contact.normal;

			// A block point at most 0.55 above the feet counts as floor. The character point moves
			// onto the bottom sphere directly above it, so the delta is purely vertical and lifts
			// the capsule onto low edges.
			if (delta <= 0.55f)
			{
				contact.characterPoint = GetFloorY(character, contact.blockPoint);
			}

			character.transform.position += contact.delta;
			character.OnCollision(contact.characterPoint, normal, blockPos);
		}
	}

	static Contact GetClosestContact(Map map, CharacterCollider character, ref Vector3i blockPos)
	{
		Vector3 pos = character.transform.position;

		int minX = Mathf.FloorToInt(pos.x - character.radius);
		int minY = Mathf.FloorToInt(pos.y);
		int minZ = Mathf.FloorToInt(pos.z - character.radius);

		int maxX = Mathf.CeilToInt(pos.x + character.radius);
		int maxY = Mathf.CeilToInt(pos.y + character.height);
		int maxZ = Mathf.CeilToInt(pos.z + character.radius);

		Vector3 bottom = character.GetBottomSphereCenter();
		float top = character.GetTopSphereCenter().y;

		Contact contact = null;

		for (int x = minX; x <= maxX; x++)
		{
			for (int y = minY; y <= maxY; y++)
			{
				for (int z = minZ; z <= maxZ; z++)
				{
					Vector3i bp = new Vector3i(x, y, z);
					Contact newContact = BlockCollision.GetContactBlockCharacter(map.GetBlock(bp), bp, bottom, top);

					if (newContact != null)
					{
						if (contact == null)
						{
							contact = newContact;
							blockPos = bp;
						}
						else
						{
							// ClosestToLine returns one of its two arguments, so the identity
							// check tells whether the new cell won.
							contact = Contact.ClosestToLine(contact, newContact);

							if (newContact == contact)
							{
								blockPos = bp;
							}
						}
					}
				}
			}
		}

		if (contact == null)
			return null;

		// Returns null when the nearest point lies outside the bottom sphere's radius.
		contact = Contact.MovePointToCapsuleEdge(character, contact);

		return contact;
	}

	static Vector3 GetFloorY(CharacterCollider character, Vector3 point)
	{
		Vector3 capsulePoint = character.GetBottomSphereCenter();
		float r = character.radius;
		float dx = capsulePoint.x - point.x;
		float dz = capsulePoint.z - point.z;
		float distance2D = dx * dx + dz * dz;
		// Height of the sphere surface above the block point. For radius 0.5 and a horizontal
		// offset of 0.3, distance2D is 0.09 (the squared offset), so dy is 0.4.
		float dy = Mathf.Sqrt(r * r - distance2D);
		return new Vector3(point.x, capsulePoint.y - dy, point.z);
	}
}
