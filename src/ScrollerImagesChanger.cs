/*
 * Each time the object is enabled, picks sprites from the stored "baby" PlayerPrefs string:
 * single, twin or triplet. With scroller set, it swaps the UI Image sprite and, for twin and
 * triplet, switches the Button to sprite-swap states. With ultraSound set, it swaps a
 * SpriteRenderer sprite instead. Any other stored value leaves everything unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollerImagesChanger : MonoBehaviour
{
	/// <summary>
	/// Indices 0 to 2 are the single, twin and triplet sprites, and 3 and 4 are the disabled
	/// sprites for twin and triplet, so five entries are needed when scroller is used.
	/// </summary>
	public Sprite[] scrollerImages;
	public Sprite[] ultrasoundSprites;
	public bool scroller;
	public bool ultraSound;
	public GameObject img;
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	void OnEnable()
	{
		if(scroller)
		{
			ImagesChanged();
			
		}
		if(ultraSound)

		{ultraSoundSprites();
		}
		
	}
	void ImagesChanged()
	{
		if(PlayerPrefs.GetString("baby")=="single")
		{
			
			// Only the single case makes img opaque white; twin and triplet leave its colour as it
			// was.
			gameObject.GetComponent<Image>().sprite=scrollerImages[0];
			if(img!=null)
			{
				img.GetComponent<Image>().color=new Color(1,1,1,1);
			}
			
		}
		if(PlayerPrefs.GetString("baby")=="twin")
		{
			gameObject.GetComponent<Image>().sprite=scrollerImages[1];
			gameObject.GetComponent<Button>().transition=Selectable.Transition.SpriteSwap;
			// Pressed and highlighted use the same sprite as the normal image, so only the
			// disabled state looks different.
			SpriteState sprite=new SpriteState();
			sprite.disabledSprite=scrollerImages[3];
			sprite.pressedSprite=scrollerImages[1];
			sprite.highlightedSprite=scrollerImages[1];
			gameObject.GetComponent<Button>().spriteState=sprite;
		}
		if(PlayerPrefs.GetString("baby")=="triplet")
		{
			gameObject.GetComponent<Image>().sprite=scrollerImages[2];
			gameObject.GetComponent<Button>().transition=Selectable.Transition.SpriteSwap;
			SpriteState sprite=new SpriteState();
			sprite.disabledSprite=scrollerImages[4];
			sprite.pressedSprite=scrollerImages[2];
			sprite.highlightedSprite=scrollerImages[2];
			gameObject.GetComponent<Button>().spriteState=sprite;
		}
		
	}
	void ultraSoundSprites()
	{
		if(PlayerPrefs.GetString("baby")=="single")
		{
			
			gameObject.GetComponent<SpriteRenderer>().sprite=ultrasoundSprites[0];
			if(img!=null)
			{
				img.GetComponent<Image>().color=new Color(1,1,1,1);
			}
			
		}
		if(PlayerPrefs.GetString("baby")=="twin")
		{
			gameObject.GetComponent<SpriteRenderer>().sprite=ultrasoundSprites[1];
		}
		if(PlayerPrefs.GetString("baby")=="triplet")
		{
			gameObject.GetComponent<SpriteRenderer>().sprite=ultrasoundSprites[2];
		}
	}
}
