/*
 * Displays CCAppController.Cscore as a GUI label. Awake sizes the font through getMWidth, and
 * OnGUI draws the text at the scaled ScorePos. Update rewrites the static _bubbleTxt from the
 * score every frame, so any text passed to SetText is replaced on the next Update.
 */
using UnityEngine;

public class CFinalScore : MonoBehaviour {
	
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
		_bubbleTxt = ""+CCAppController.Cscore;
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
