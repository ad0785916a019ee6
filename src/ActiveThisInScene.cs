using UnityEngine;

public class ActiveThisInScene : MonoBehaviour {
	public GameObject TopGames;
	void Awake () {
		ProjectManager.activeInScene = this;
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so any scene past build index 1 hides TopGames.
		if(Application.loadedLevel >1)
		{
			TopGames.SetActive(false);
		}
		
		
	}
}
