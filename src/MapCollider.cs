/*
 * Builds the contact between the capsule and one block. A solid block becomes one or more
 * axis-aligned boxes according to its type, and each box is tested against a single point on the
 * capsule axis. A Contact pairs the nearest box point with that axis point, and ClosestToLine
 * picks between contacts by their distance. MovePointToCapsuleEdge keeps only contacts within the
 * radius and moves the character point out to the capsule surface, so that delta becomes the push
 * needed.
 */
using UnityEngine;

public class BlockCollision
{
	public static Contact GetContactBlockCharacter(DataBlock block, Vector3i pos, Vector3 bottom, float top)
	{
		// Non-solid blocks never collide.
		if (!block.IsSolid())
			return null;

		if (block.block is StairBlock)
			return StairCollision.GetContactStairCharacter(block, pos, bottom, top);

		if (block.block is MeshBlock)
			return MeshCollision.GetContactMeshCharacter(block, pos, bottom, top);

		if (block.block is DoorBlock)
			return DoorCollision.GetContactDoorCharacter(block, pos, bottom, top);

		if (block.block is FenceBlock)
			return FenceCollision.GetContactFenceCharacter(block, pos, bottom, top);

		// Any other solid block is treated as a full unit cube.
		return BoxCollision.GetContactBlockCharacter(pos, bottom, top);
	}
}

public class BoxCollision
{
	/// <summary>
	/// This overload also applies the radius test, so it can return null, unlike the other
	/// overload.
	/// </summary>
	public static Contact GetContactBlockCharacter(Vector3i blockPos, CharacterCollider collider)
	{
		Vector3 bottom = collider.GetBottomSphereCenter();
		float top = collider.GetTopSphereCenter().y;

		Contact edgeContact = GetContactBoxLine(blockPos, blockPos + Vector3.one, bottom, top);
		return Contact.MovePointToCapsuleEdge(collider, edgeContact);
	}

	public static Contact GetContactBlockCharacter(Vector3i blockPos, Vector3 bottom, float top)
	{
		return GetContactBoxLine(blockPos, blockPos + Vector3i.one, bottom, top);
	}

	public static Contact GetContactBoxCharacter(Box box, Vector3 bottom, float top)
	{
		return GetContactBoxLine(box.min, box.max, bottom, top);
	}

	static Contact GetContactBoxLine(Vector3 min, Vector3 max, Vector3 bottom, float top)
	{
		Vector3 boxPointBelow = bottom;
		// The axis point is taken at the height of the box top, clamped to the axis segment. With
		// bottom 2.5 and top 3.5, a box top of 3 gives y 3, and a box top of 5 gives 3.5.
		boxPointBelow.y = Mathf.Clamp(max.y, bottom.y, top);
		return GetContactBoxPoint(min, max, boxPointBelow);
	}

	static Contact GetContactBoxPoint(Vector3 boxMin, Vector3 boxMax, Vector3 point)
	{
		Vector3 close = point;

		// Clamping each axis gives the box point closest to the given point; a point inside the
		// box stays where it is.
		for (int i = 0; i < 3; ++i)
		{
			if (close[i] > boxMax[i])
				close[i] = boxMax[i];

			if (close[i] < boxMin[i])
				close[i] = boxMin[i];
		}

		return new Contact(close, point);
	}
}

public class Contact
{
	public Vector3 blockPoint;
	public Vector3 characterPoint;

	public float sqrDistance { get { return delta.sqrMagnitude; } }
	public Vector3 delta { get { return blockPoint - characterPoint; } }
	public Vector3 normal { get { return delta.normalized; } }

	public Contact(Vector3 blockPoint, Vector3 capsulePoint)
	{
		this.blockPoint = blockPoint;
		this.characterPoint = capsulePoint;
	}

	public static Contact ClosestToLine(Contact a, Contact b)
	{
		// When the distances are almost equal, the contact whose character point is higher wins.
		if (Mathf.Approximately(a.sqrDistance, b.sqrDistance))
		{
			return a.characterPoint.y > b.characterPoint.y ? a : b;
		}
		return a.sqrDistance < b.sqrDistance ? a : b;
	}

	public static Contact MovePointToCapsuleEdge(CharacterCollider collider, Contact contact)
	{
		// Take radius 0.5 and a box point 0.3 from the axis: 0.09 < 0.25, so the character point
		// moves 0.5 toward the block, and delta becomes 0.2 pointing away from the block, which is
		// the push that leaves the surface just touching.
		if (contact.sqrDistance < collider.radius * collider.radius)
		{
			contact.characterPoint += contact.normal * collider.radius;
			return contact;
		}
		return null;
	}
}

public static class DoorCollision
{
	public static Contact GetContactDoorCharacter(DataBlock block, Vector3i pos, Vector3 bottom, float top)
	{
		// Block and pos are passed through GetMainPart by reference before the direction and box
		// are taken from them.
		DoorBlock.GetMainPart(ref block, ref pos);
		BlockDirection direction = DoorBlock.GetFinalBlockDirection(block);

		Box box = Box.TransformBox(DoorBlock.box, pos, direction);
		return BoxCollision.GetContactBoxCharacter(box, bottom, top);
	}
}

public static class FenceCollision
{
	public static Contact GetContactFenceCharacter(DataBlock block, Vector3i pos, Vector3 bottom, float top)
	{
		// The arm boxes depend on the cell's chunk data, so the chunk and the block index within
		// it are looked up for ComputeBoxes.
		ChunkBlockIndex chunkBlockIndex = WorldPosition.ToChunkAndBlockIndex(pos);
		Chunk chunk = Map.instance.GetChunk(chunkBlockIndex.chunk);

		Box main, arm1, arm2, arm3, arm4;
		bool entrance1, entrance2;
		FenceBlock.ComputeBoxes(chunk, chunkBlockIndex.block, out main, out arm1,
			out arm2, out arm3, out arm4, out entrance1, out entrance2);

		// The main box is always tested. Arms 1 and 2 join when entrance1 is set, arms 3 and 4
		// when entrance2 is set, and the nearest of all tested boxes wins.
		Box mainBox = Box.TransformBox(main, pos);
		Contact closestContact = BoxCollision.GetContactBoxCharacter(mainBox, bottom, top);

		if (entrance1)
		{
			Contact contact1 = BoxCollision.GetContactBoxCharacter(
				Box.TransformBox(arm1, pos), bottom, top);
			Contact contact2 = BoxCollision.GetContactBoxCharacter(
				Box.TransformBox(arm2, pos), bottom, top);
			Contact closestContact1 = Contact.ClosestToLine(contact1, contact2);
		    closestContact = Contact.ClosestToLine(closestContact1, closestContact);
		}
		if (entrance2)
		{
			Contact contact1 = BoxCollision.GetContactBoxCharacter(
				Box.TransformBox(arm3, pos), bottom, top);
			Contact contact2 = BoxCollision.GetContactBoxCharacter(
				Box.TransformBox(arm4, pos), bottom, top);
			Contact closestContact2 = Contact.ClosestToLine(contact1, contact2);
		    closestContact = Contact.ClosestToLine(closestContact2, closestContact);
		}

        return closestContact; 
    }
}

public class MeshCollision
{
	public static Contact GetContactMeshCharacter(DataBlock block, Vector3 blockPos, Vector3 bottom, float top)
	{
		MeshBlock meshBlock = (MeshBlock)block.block;
		BlockDirection direction = block.direction;

		// One box, the mesh block's bounds turned by the block direction, stands for the whole
		// mesh.
		Box box = Box.TransformBox(meshBlock.bounds, blockPos, direction);
		return BoxCollision.GetContactBoxCharacter(box, bottom, top);
	}
}

public class StairCollision
{
	/// <summary>
	/// Unturned stair shape in block-local units: a bottom slab over y 0–0.5, and a top step over y
	/// 0.5–1 covering z 0–0.5.
	/// </summary>
	public static readonly Box box1 = Box.CenterSize(new Vector3(0.5f, 0.25f, 0.5f), new Vector3(1, 0.5f, 1));
	public static readonly Box box2 = Box.CenterSize(new Vector3(0.5f, 0.75f, 0.25f), new Vector3(1, 0.5f, 0.5f));

	public static Contact GetContactStairCharacter(DataBlock block, Vector3 blockPos, Vector3 bottom, float top)
	{
		BlockDirection dir = block.direction;

		Box box1 = Box.TransformBox(StairCollision.box1, blockPos, dir);
		Box box2 = Box.TransformBox(StairCollision.box2, blockPos, dir);

		Contact contact1 = BoxCollision.GetContactBoxCharacter(box1, bottom, top);
		Contact contact2 = BoxCollision.GetContactBoxCharacter(box2, bottom, top);

		// Both boxes always give a contact, and the one nearer the capsule axis is kept.
		return Contact.ClosestToLine(contact1, contact2);
	}
}
