/*
 * Shows CCAppController.Fhighscore as a scaled GUI label. Start enables ChartBoostGeneric on the
 * object named "AdCallerCMain" and schedules Load. Load clears Fscore and Ftimeover and then loads
 * DProjectManager.loadSceneName through SceneLoader.
 */
using UnityEngine;

public class FFinalHighScore : MonoBehaviour {
	
	private static string _bubbleTxt;
	
	public GUIStyle bubbleStyle;
	
	public int fontSize;
	
	public Vector2 ScorePos;
	
	private Vector3 rectPosition;
	
	void Awake()
	{	
	
		rectPosition = Camera.main.WorldToScreenPoint(transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(CCAppController.getMWidth(fontSize));
	}
	
	// Use this for initialization
	void Start () {
	
		
		
		GameObject.Find("AdCallerCMain").GetComponent<ChartBoostGeneric>().enabled = true;
	
		// Invoke runs Load after 0.01 seconds rather than inside Start.
		Invoke("Load",0.01f);
	}
	
	
	public void Load()
	{
		CCAppController.Fscore=0;
		CCAppController.Ftimeover = false;
		SceneLoader.LoadSceneByName(DProjectManager.loadSceneName);
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
		_bubbleTxt =""+ CCAppController.Fhighscore;
	}
	void OnGUI()
    { 
        // draw myText
        GUI.Label(new Rect(CCAppController.getMWidth(ScorePos.x),CCAppController.getMHeight( ScorePos.y),0,0), _bubbleTxt, bubbleStyle);
    }
	
	public static void SetText(string bubbleTxt)
	{
		_bubbleTxt = bubbleTxt;
	}
}
