/*
 * Keeps the pause state in Time.timeScale. Pausing sets 0.0001 rather than 0 and shows the cursor;
 * resuming sets 1 and hides it. IsPause treats any scale at or below 0.0001 as paused. Each frame
 * the cursor lock follows cursor visibility, and Tab shows and unlocks the cursor.
 */
using UnityEngine;
using ControlFreak2;

public class GameState : MonoBehaviour {
	static GameState _instance;
	static GameState instance {
		get {
			if (_instance == null)
				_instance = FindObjectOfType<GameState>();
			return _instance;
		}
	}

    public static bool IsPause {
        get { return Time.timeScale <= 0.0001f; }
        set {
            if (value) {
                Time.timeScale = 0.0001f;
                CFCursor.visible = true;
            } else  {
                Time.timeScale = 1.0f;
                CFCursor.visible = false;
            }
        }
    }

    public static bool IsPlaying {
        get { return !IsPause; }
        set { IsPause = !value; }
    }

	// Use this for initialization
	void Start() {
        IsPlaying = true;
	}
	
	// Update is called once per frame
	void Update() {
        CFScreen.lockCursor = !CFCursor.visible;

        if(CF2Input.GetKeyDown(KeyCode.Tab)){
            CFCursor.visible=true;
            CFScreen.lockCursor=false;
        }
        if (CF2Input.GetKeyDown(KeyCode.Escape))
        {

        }
	}
}
