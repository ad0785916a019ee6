using UnityEngine;
using tk2dRuntime.TileMap;
using UnityEngine.SceneManagement;

public class RestartLevel : MonoBehaviour
{
		public GameObject popup;

		// Use this for initialization
		void Start ()
		{

		}
		// Update is called once per frame
		void Update ()
		{

		}

		public void ShowLevelFailPanel ()
		{
				if (popup) {
						popup.SetActive (true);
				}
		}

		public void LoadLevel ()
		{
				// Loads by name, so a scene called MiniGame must be in the build settings.
				SceneManager.LoadScene ("MiniGame");

		}

}
