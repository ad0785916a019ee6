/*
 * Shows "Score : " followed by CCAppController.Fscore. Update rebuilds the static text every
 * frame, Awake scales the font with getMWidth, and OnGUI draws the label at ScorePos mapped
 * through getMWidth and getMHeight.
 */
using UnityEngine;

public class FHighScore : MonoBehaviour {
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
		
	}
	
	// Update is called once per frame
	void Update () {
		_bubbleTxt = "Score : "+CCAppController.Fscore;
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
