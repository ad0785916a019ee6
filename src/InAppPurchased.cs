/*
 * Purchase button that passes a chosen store product to MyIAPManager. Start finds that manager by
 * the object name "MyIAPManager". For inappNumber 0 and 1, Clicked buys the purchaseIDController
 * entry at that index and passes 100 or 200. That number is added as coins only when
 * ProcessPurchase sees a consumable product. Case 5 buys entry 2 with a value of 0. The other
 * cases do nothing.
 */
using UnityEngine;

public class InAppPurchased : MonoBehaviour
{
    public int inappNumber;

    private MyIAPManager inAppScript;

    // Use this for initialization
    void Start()
    {
        inAppScript = GameObject.Find("MyIAPManager").GetComponent<MyIAPManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Clicked()
    {
        switch (inappNumber)
        {
            // remove ads1
            case 0:
                inAppScript.BuyProductID(MyIAPManager.purchaseIDController[inappNumber].purchaseID , 100);
              
                break;
            // 3 chracter
            case 1:
                inAppScript.BuyProductID(MyIAPManager.purchaseIDController[inappNumber].purchaseID,200);
              
                break;
           // 100 coins
            case 2:

                break;
            // 350 coins
            case 3:

                break;
            // 750 coins
            case 4:

                break;
            // restore button
            case 5:
                inAppScript.BuyProductID(MyIAPManager.purchaseIDController[2].purchaseID);
                break;
            // 1000 coins
            case 6:

                break;
            // 2000 coins
            case 7:

                break;
            default:

                break;
        }

    }
}
