using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

[System.Serializable]
public class PurchaseID_Controller
{
    public ProductType purchaseableType;
    public string purchaseID = string.Empty;
    
}

public class MyIAPManager : MonoBehaviour, IStoreListener
{
    private CrossPlatformValidator validator;

    public static string kProductIDSubscription = "subscription";
    // Apple App Store identifier
    [SerializeField]
    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    // Google Play Store identifier
    [SerializeField]
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    private string m_LastTransationID;
    private string m_LastReceipt;

    IStoreController controller;
    IExtensionProvider extensions;

    private string currentPurchaseID;

    private int coinsToAdd;

    public static PurchaseID_Controller[] purchaseIDController;

    public static string currentPurchaseIDs;

    public void Start()
    {
        DontDestroyOnLoad(this.gameObject); 

        var module = StandardPurchasingModule.Instance();
        var builder = ConfigurationBuilder.Instance(module);
        var appleConfig = builder.Configure<IAppleConfiguration>();
        string receipt = appleConfig.appReceipt;
        bool canPayStatus = appleConfig.canMakePayments;

        foreach (PurchaseID_Controller purchase in purchaseIDController)
        {
            builder.AddProduct(purchase.purchaseID, purchase.purchaseableType);
        }
        builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs() {

			{ kProductNameGooglePlaySubscription, GooglePlay.Name },
			{ kProductNameAppleSubscription, MacAppStore.Name }
		});
        UnityPurchasing.Initialize(this, builder);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
        this.extensions = extensions;

		extensions.GetExtension<IAppleExtensions> ().RestoreTransactions ((result) => {
			if (result) {
				Debug.Log("Result for restoration started is true");
			}
		
		});


    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {

    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        bool validPurchase = true; // Presume valid for platforms with no R.V.

        m_LastTransationID = e.purchasedProduct.transactionID;
        m_LastReceipt = e.purchasedProduct.receipt;

#if UNITY_ANDROID || UNITY_IOS || UNITY_STANDALONE_OSX
        validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

        try
        {
            // On Google Play, result has a single product ID.
            // On Apple stores, receipts contain multiple products.
            var result = validator.Validate(e.purchasedProduct.receipt);
            // For informational purposes, we list the receipt(s)
            foreach (IPurchaseReceipt productReceipt in result)
            {
                Debug.Log(productReceipt.productID);
                Debug.Log(productReceipt.purchaseDate);
                Debug.Log(productReceipt.transactionID);
            }
        }
        catch (IAPSecurityException)
        {
            Debug.Log("Invalid receipt, not unlocking content");
            validPurchase = false;
        }
#endif

        if (validPurchase)
        {

         

            Debug.Log("Purchase is valid");

            if (string.Equals(e.purchasedProduct.definition.id, currentPurchaseID, System.StringComparison.Ordinal))
            {
                Debug.Log("Product Type : " + e.purchasedProduct.definition.type);
                if (e.purchasedProduct.definition.type == ProductType.Consumable)
                {
                    Data.CoinsAddition(coinsToAdd);
                    Debug.Log("Add Coins : " + coinsToAdd);
                }
                else if (e.purchasedProduct.definition.type == ProductType.NonConsumable)
                {
                    if (e.purchasedProduct.definition.id.Contains("remove"))
                    {
                        Debug.Log("Remove Ads Purchased");
                        Data.RemoveAdsPurchased();
                    }
                    else
                    {
                        Data.UnlockAllPurchased();
                    }

                }

                Debug.LogError("Target Purchased Succefully of ID " + e.purchasedProduct.definition.id);
            }

        }

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        //Target Not Succefully Purchased
    }
    public void BuyProductID(string productId, int value = 0)
    {
        currentPurchaseID = productId;
        coinsToAdd = value;
        Debug.Log("Purchasing id received is " + productId);
        Debug.Log(string.Format("Purchasing product id is ", productId));

        if (IsInitialized())
        {
            Product product = controller.products.WithID(productId);
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                controller.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }
    private bool IsInitialized()
    {
        return controller != null && extensions != null;
    }

  
    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            var apple = extensions.GetExtension<IAppleExtensions>();
        
            apple.RestoreTransactions((result) => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                BuyProductID (purchaseIDController [purchaseIDController.Length-1].purchaseID);
                BuyProductID (purchaseIDController [purchaseIDController.Length-2].purchaseID);

            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }
 
}
