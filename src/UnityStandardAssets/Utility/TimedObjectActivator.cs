/*
 * On Awake, runs through the entries set in the inspector and schedules each one's action after
 * its delay. Activate, Deactivate and ReloadLevel each start a coroutine that waits and then acts.
 * Destroy hands the delay to Unity's delayed Destroy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

namespace UnityStandardAssets.Utility {
	public class TimedObjectActivator : MonoBehaviour {
		public enum Action {
			Activate,
			Deactivate,
			Destroy,
			ReloadLevel,
			Call,
		}

		public Entries entries = new Entries();

		[System.Serializable]
		public class Entry {
			public GameObject target;
			public Action action;
			public float delay;
		}

		[System.Serializable]
		public class Entries {
			public Entry[] entries;
		}

		/// <summary>
		/// Scheduling happens once, in Awake, so entries changed later are not picked up.
		/// </summary>
		void Awake() {
			foreach(var entry in entries.entries) {
				switch (entry.action) {
				case Action.Activate:
					StartCoroutine(Activate(entry));
					break;

				case Action.Deactivate:
					StartCoroutine(Deactivate(entry));
					break;

				case Action.Destroy:
					Destroy(entry.target, entry.delay);
					break;

				case Action.ReloadLevel:
					StartCoroutine(ReloadLevel(entry));
					break;
				}
			}
		}

		IEnumerator Activate(Entry entry) {
			yield return new WaitForSeconds(entry.delay);
			entry.target.SetActive(true);
		}

		IEnumerator Deactivate(Entry entry) {
			yield return new WaitForSeconds(entry.delay);
			entry.target.SetActive(false);
		}

		IEnumerator ReloadLevel(Entry entry) {
			yield return new WaitForSeconds(entry.delay);
			// Reloads by name the scene at index 0 among the loaded scenes.
			SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
		}
	}
}
