using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The starter pick with the Professor (Tut). The code does not name this scene; it is "Tut" after its
/// script. "cam" faces the Professor during the lines, "cam2" (shown with the prompt "txt2") faces the
/// three starters, each a box the tap's raycast hits. With the default 1280x720 screen a tap at
/// (390,360) picks Charmander, (640,360) Squirtle, (890,360) Bulbasaur.
/// </summary>
static class IntroScenes
{
	static GameObject Go(string name, Transform parent, Vector3 pos, bool active = true)
	{
		var g = Obj(name, parent, pos);
		g.SetActive(active);
		return g;
	}

	static GameObject Cam(string name, Vector3 pos, bool active)
	{
		var g = Go(name, null, pos, active);
		g.tag = "MainCamera";
		g.AddComponent<Camera>();
		return g;
	}

	static GameObject Starter(string name, Vector3 pos)
	{
		var g = Go(name, null, pos);
		g.AddComponent<BoxCollider>();
		return g;
	}

	[Scene("Tut")]
	static void Tut()
	{
		var tut = Go("Tut", null, Vector3.zero).AddComponent<Tut>();

		var ui = Go("Canvas", null, Vector3.zero);
		ui.AddComponent<Canvas>();
		tut.txt = Go("txt", ui.transform, Vector3.zero).AddComponent<Text>();
		tut.txt2 = Go("txt2", ui.transform, Vector3.zero, false).AddComponent<Text>();
		tut.blk = Go("blk", ui.transform, Vector3.zero).AddComponent<Image>();

		tut.cam = Cam("cam", new Vector3(0, 1.6f, -10), true);
		tut.OaksAnim = Go("Oak", null, new Vector3(0, 0, -5)).AddComponent<Animator>();

		tut.cam2 = Cam("cam2", new Vector3(20, 1, -5), false);
		Starter("Charmander", new Vector3(18, 1, 0));
		tut.SquirAnim = Starter("Squirtle", new Vector3(20, 1, 0)).AddComponent<Animator>();
		Starter("Bulbasaur", new Vector3(22, 1, 0));
	}
}
