/*
 * Counts timer down by Time.deltaTime in FixedUpdate. When it reaches zero or below, it sets
 * Ctimeover, shows timeOver and deactivates its own object, which stops both its updates and its
 * label. Each step formats the whole seconds as a string of at least two digits, and OnGUI draws
 * that string at the scaled timerPosition.
 */
using UnityEngine;

public class CTimer : MonoBehaviour {

	
	public GameObject timeOver;
	public float timer;
	public GUIStyle testFont;
	
	private string seconds;
	public static string totalTime;
	public Vector2 timerPosition;
	
	private bool GameEnd;
	
	
	// Use this for initialization
	void Start () {
		
		  GameEnd = false;
		
	}
	 void Update()
	{
		
	}        
    
 	
    void FixedUpdate () 
    {   
        if(!GameEnd) 
        {
            timer -= Time.deltaTime;
        }
        
        
        if(timer <= 0)
        {
            GameEnd = true;

			CCAppController.Ctimeover=true;
			timeOver.SetActive(true);
			this.gameObject.SetActive(false);
        }
        
        
        // The cast truncates toward zero: 9.7 becomes "9", which is then padded to "09", while
        // 12.3 gives "12".
        int time = (int)timer;
        seconds = time.ToString();
        if(seconds.Length == 1)
            seconds = "0" + seconds;
 
	}
	void OnGUI()
	{
			 testFont.fontSize=(int)CCAppController.getMWidth(65);
			
      totalTime=seconds;
        
        GUI.Label( new Rect( CCAppController.getMWidth(timerPosition.x),CCAppController.getMHeight( timerPosition.y),0,0), totalTime ,testFont); 
    }
}
