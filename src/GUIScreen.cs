using UnityEngine;

/// <summary>
/// A full-screen IMGUI screen. Screens sit on one object and only one is enabled at a time.
/// </summary>
public class GUIScreen : MonoBehaviour {

	/// <summary>
	/// Turns this screen off and the screen of type T on the same object on.
	/// </summary>
	protected void SetScreen<T>() where T : GUIScreen {
		enabled = false;
		GetComponent<T>().enabled = true;
	}

}
