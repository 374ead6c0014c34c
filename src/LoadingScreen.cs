using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading screen shown on a scene exit. sceneName is read in Start, because EndScene activates
/// this object first and assigns the name right after.
/// </summary>
public class LoadingScreen : MonoBehaviour {

	public string sceneName;

	void Start () {
		SceneManager.LoadScene (sceneName);
	}
}
