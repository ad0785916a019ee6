/*
 * Fills a cross-promotion icon from PlayerPrefs and opens its store link on tap. Awake disables
 * the object when custom popups are off or ads are removed, and it counts instances in the static
 * number. Start uses that count's parity to pick itemNumber or itemNumber + 3. ChangeIcon then
 * downloads that slot's image. If the slot's store URL equals this app's id, slot 7's image and
 * link are used instead.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MoreGamesForEnd : MonoBehaviour
{
    public int itemNumber;

    private int alternateItemNumber;
    private int originalItemNumber;
    private Image render;
    private bool same = false;
    /// <summary>
    /// Static, so it keeps counting across every instance and scene load, and nothing here resets
    /// it.
    /// </summary>
    public static int number = 0;
    WWW www;

    void Awake()
    {
        if (PlayerPrefs.GetString("CanshowCustomPopup") == "NO" || PlayerPrefs.GetInt("RemoveAds") != 0)
            this.gameObject.SetActive(false);

       
        originalItemNumber = itemNumber;
        alternateItemNumber = itemNumber + 3;
        number++;
    }
    // Use this for initialization
    void Start()
    {
        // Awake runs for all objects of a loaded scene before any Start, so instances loaded
        // together share the parity of the total. Example: itemNumber 2 stays 2 when number is 1
        // and becomes 5 when number is 2.
        if (number % 2 == 0)
            itemNumber = alternateItemNumber;
        else
            itemNumber = originalItemNumber;

        render = GetComponent<Image>();
        ChangeIcon();

    }

    // Update is called once per frame
    void Update()
    {

    }
    void ChangeIcon()
    {
        // same is recomputed on each call, so ImageClicked opens the link that matches the icon
        // shown.
        same = false;
        if (PlayerPrefs.GetString("Dialog" + itemNumber + "BannerStoreUrl") == AdsIds.appId)
            same = true;


        if (!same)
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + itemNumber + "Url")));
        else
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image7Url")));


    }
    public void ImageClicked()
    {
        if (!same)
            Application.OpenURL(PlayerPrefs.GetString("Dialog" + itemNumber + "BannerStoreUrl"));
        else
            Application.OpenURL(PlayerPrefs.GetString("Dialog7BannerStoreUrl"));

    }
    IEnumerator downloadImg(string url)
    {
        // LoadImageIntoTexture replaces the 1x1 size with the downloaded image's size.
        Texture2D texture = new Texture2D(1, 1); // The size doesn't matter will be resized upon receiving 
        WWW www = new WWW(url);

        yield return www;
        // A failed download leaves the icon as it is.
        if (!string.IsNullOrEmpty(www.error))
            yield break;
        www.LoadImageIntoTexture(texture);
        Sprite image = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        render.overrideSprite = image;

    }
}
