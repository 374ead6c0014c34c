using UnityEngine.SceneManagement;

/// <summary>
/// Scene helper: the name of the scene that is playing, and loading a scene by name.
/// </summary>
public static class Loader
{
	public static string SceneName ()
	{
		return SceneManager.GetActiveScene ().name;
	}

	public static void Load (string sceneName)
	{
		SceneManager.LoadScene (sceneName);
	}
}
