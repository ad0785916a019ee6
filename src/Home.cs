using UnityEngine;
using UnityEngine.SceneManagement;

public class Home : MonoBehaviour
{
	// Start is called before the first frame update
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		
	}

	/// <summary>
	/// Bound to a UI button; loads the main menu scene by name, so that scene must be in the build
	/// settings.
	/// </summary>
	public void Home1()
	{
		SceneManager.LoadScene("MainMenu");
	}
}
