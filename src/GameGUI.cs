/*
 * Draws a "+" crosshair in the middle of the screen and switches to the pause screen while the
 * game is paused.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class GameGUI : GUIScreen {
    void OnGUI() {
        var content = new GUIContent("+");
        var size = GUI.skin.label.CalcSize(content);
        GUI.Label(new Rect(0, 0, size.x, size.y) { center = new Vector2(Screen.width, Screen.height) / 2.0f }, "+");
    }

    void Update() {
        if(GameState.IsPause)
            SetScreen<PauseGUI>();
    }
}
