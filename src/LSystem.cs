using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Grows a tree of wood and leaf blocks into Map.instance with a turtle. The axiom is rewritten
/// breadth first: A becomes rules[0] with chance probs[0], B becomes rules[1] with chance probs[1],
/// at most base_count rewrites in all. Then the turtle reads the string, starting at pos heading
/// up:
///   1, F   wood at the turtle's cell, then one step forward
///   2      leaf at the turtle's cell, then one step forward
///   A, B   left unexpanded: a small cluster of leaves around the turtle
///   X Y Z  turn by +90/base_angle degrees about the turtle's own x, y, z axis; x y z turn back
///   [ ]    save / restore the turtle
/// Every other character is ignored. Wood goes into empty or leaf cells, leaves only into empty
/// cells, and nothing is written outside the world.
/// </summary>
public class LSystem {

	readonly Block wood;
	readonly Block leaf;

	struct Turtle {
		public Vector3 position;
		public Quaternion rotation;
	}

	public LSystem(Block wood, Block leaf) {
		this.wood = wood;
		this.leaf = leaf;
	}

	public void Generate(Vector3i pos, string axiom, string[] rules, float[] probs, int base_angle, int base_count) {
		string tree = Rewrite(axiom, rules, probs, base_count);
		Draw(pos, tree, 90f / base_angle);
	}

	static string Rewrite(string axiom, string[] rules, float[] probs, int count) {
		string current = axiom;
		bool changed = true;
		while (changed && count > 0) {
			changed = false;
			StringBuilder next = new StringBuilder();
			foreach (char c in current) {
				int rule = c == 'A' ? 0 : c == 'B' ? 1 : -1;
				if (rule >= 0 && count > 0 && Random.value < probs[rule]) {
					next.Append(rules[rule]);
					count--;
					changed = true;
				} else {
					// A variable not rewritten now stays for good and becomes a leaf cluster (*).
					next.Append(rule >= 0 ? '*' : c);
				}
			}
			current = next.ToString();
		}
		return current;
	}

	void Draw(Vector3i start, string tree, float angle) {
		Map map = Map.instance;
		Stack<Turtle> stack = new Stack<Turtle>();
		Turtle turtle;
		turtle.position = start;
		turtle.rotation = Quaternion.identity;
		foreach (char c in tree) {
			switch (c) {
				case '1':
				case 'F':
					Put(map, Cell(turtle), wood);
					turtle.position += turtle.rotation * Vector3.up;
					break;
				case '2':
					Put(map, Cell(turtle), leaf);
					turtle.position += turtle.rotation * Vector3.up;
					break;
				case 'A':
				case 'B':
				case '*':
					LeafCluster(map, Cell(turtle));
					break;
				case 'X':
					turtle.rotation *= Quaternion.AngleAxis(angle, Vector3.right);
					break;
				case 'x':
					turtle.rotation *= Quaternion.AngleAxis(-angle, Vector3.right);
					break;
				case 'Y':
					turtle.rotation *= Quaternion.AngleAxis(angle, Vector3.up);
					break;
				case 'y':
					turtle.rotation *= Quaternion.AngleAxis(-angle, Vector3.up);
					break;
				case 'Z':
					turtle.rotation *= Quaternion.AngleAxis(angle, Vector3.forward);
					break;
				case 'z':
					turtle.rotation *= Quaternion.AngleAxis(-angle, Vector3.forward);
					break;
				case '[':
					stack.Push(turtle);
					break;
				case ']':
					if (stack.Count > 0)
						turtle = stack.Pop();
					break;
			}
		}
	}

	static Vector3i Cell(Turtle turtle) {
		Vector3 p = turtle.position;
		return new Vector3i(Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y), Mathf.RoundToInt(p.z));
	}

	void LeafCluster(Map map, Vector3i center) {
		for (int x = -1; x <= 1; x++) {
			for (int y = -1; y <= 1; y++) {
				for (int z = -1; z <= 1; z++) {
					if (x * x + y * y + z * z <= 2)
						Put(map, center + new Vector3i(x, y, z), leaf);
				}
			}
		}
	}

	void Put(Map map, Vector3i pos, Block block) {
		if (!WorldPosition.Check(pos))
			return;
		Block old = map.GetBlock(pos).block;
		if (old == null || (block == wood && old == leaf))
			map.SetBlock(pos, new DataBlock(block));
	}

}
