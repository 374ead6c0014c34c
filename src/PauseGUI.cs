using UnityEngine;

/// <summary>
/// Shown while the game is paused: a "Paused" title and a Resume button that sets the game playing
/// and goes back to the game screen.
/// </summary>
public class PauseGUI : GUIScreen {

	void OnGUI() {
		Rect rect = new Rect(0, 0, 200, 40) { center = new Vector2(Screen.width, Screen.height) / 2.0f };
		GUI.Label(new Rect(rect.x, rect.y - 50, rect.width, rect.height), "Paused");
		if (GUI.Button(rect, "Resume")) {
			GameState.IsPlaying = true;
			SetScreen<GameGUI>();
		}
	}

}
