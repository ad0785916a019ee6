/*
 * Plays a looping flipbook, activating one more textureArray object every timeForEachImage
 * seconds.
 */
using UnityEngine;

public class snortingAnimation : MonoBehaviour
{
	
	// Use this for initialization
	void Start()
	{
		
	}
	public GameObject[] textureArray;
	int i = 0;
	float timePassed = 0;
	public float timeForEachImage = 0.1f;
	
	void changeTheImage()
	{
		// After five images, all are hidden, the index returns to 0 and image 0 shows; an extra
		// advance is also queued 0.5 seconds later. The array needs at least five entries.
		if (i>=5)
		{
			for(int a=0;a<textureArray.Length;a++)
			{
				textureArray[a].SetActive(false);
				i = 0;
			}
			Invoke("changeTheImage", 0.5f);
		}
		textureArray[i].SetActive(true);
		i++;
	}
	void Update()
	{
		
		timePassed+= Time.deltaTime;
		
		if (timePassed > timeForEachImage) 
		{
			
			timePassed = 0;
			changeTheImage();
		}
	}
}
