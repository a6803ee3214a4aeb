/*
 * Wraps Unity Purchasing for the game. On Start it registers the consumable coin packs plus the
 * no-ads and unlock-all-characters products, then starts asynchronous initialization. The
 * controller and extension provider that come back are kept in static fields. Buy calls check
 * those fields, look up the product and start a purchase, and the store then calls back
 * ProcessPurchase or OnPurchaseFailed. Because the store references are static, a later instance
 * in another scene reuses them instead of initializing again, while Instance points to the most
 * recently awakened object.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
public class Purchaser : MonoBehaviour, IStoreListener
{
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    /// <summary>
    /// Set in Awake, so the last Purchaser to awake replaces any earlier one; other scripts reach
    /// the buy methods through it.
    /// </summary>
    public static  Purchaser Instance { get; set; }

    // Store-specific identifiers of the subscription product.
    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    /// <summary>
    /// Awake runs before any Start in the scene, so other scripts can already use Instance from
    /// their own Start.
    /// </summary>
    private void Awake()
    {
        Instance = this;
    }


    /// <summary>
    /// This checks only the controller; InitializePurchasing repeats the fuller check that also
    /// requires the extension provider.
    /// </summary>
    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }


    /// <summary>
    /// Returns at once when both store references are set. Otherwise it builds a fresh
    /// configuration on every call, so calling it again after a failed initialization retries from
    /// scratch.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());




        // Every consumable key is registered here, but ProcessPurchase only rewards indices 0 to
        // 2; a purchase of any later key falls through to the unrecognized branch.
        for (int i = 0; i < IAPGameConstants.consumableIAPKeys.Length; i++)
        {
            builder.AddProduct(IAPGameConstants.consumableIAPKeys[i], ProductType.Consumable);
        }


        // The store remembers non-consumables, so these can come back through ProcessPurchase
        // again when purchases are restored.
        builder.AddProduct(IAPGameConstants.noAdsKey, ProductType.NonConsumable);           // no ads
        builder.AddProduct(IAPGameConstants.unlockAllCharacters, ProductType.NonConsumable);

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    /// <summary>
    /// OnInitialized sets both fields together, so both stay null until that asynchronous callback
    /// arrives.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    /// <summary>
    /// Only Apple players do any work. Restored items arrive through ProcessPurchase like ordinary
    /// purchases, so their rewards are applied there again.
    /// </summary>
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// Only logs. The store references stay null, so later buy and restore calls log FAIL until
    /// InitializePurchasing is called again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Chooses the reward by comparing the product id ordinally against each known key in turn, and
    /// the first match wins. Every branch, including an unknown id, returns Complete, so the store
    /// treats the transaction as finished and does not deliver it again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {

        //=============== Add Coins =========//
        if (String.Equals(args.purchasedProduct.definition.id, IAPGameConstants.consumableIAPKeys[0], StringComparison.Ordinal))
        {
            // Reads the current balance and writes it back with 100 added; for example, 250
            // becomes 350.
            ControllerScript.updateCoins(ControllerScript.getCoins() + 100);
            Debug.Log("you have purchased 100 coins...");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, IAPGameConstants.consumableIAPKeys[1], StringComparison.Ordinal))
        {
            // Adds 300 to the balance; for example, 250 becomes 550.
            ControllerScript.updateCoins(ControllerScript.getCoins() + 300);
            Debug.Log("you have purchased 30 coins...");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, IAPGameConstants.consumableIAPKeys[2], StringComparison.Ordinal))
        {
        
            // Adds 1000 to the balance; for example, 250 becomes 1250.
            ControllerScript.updateCoins(ControllerScript.getCoins() + 1000);
            Debug.Log("you have purchased 1000 coins...");


        }
        else if (String.Equals(args.purchasedProduct.definition.id, IAPGameConstants.noAdsKey, StringComparison.Ordinal))
        {
            // Runs on every delivery of this product, including each restore, so one purchase can
            // call it more than once.
            AdConstants.disableAds();

            Debug.Log("ads removed...");
        
        
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

        }
        else if (String.Equals(args.purchasedProduct.definition.id, IAPGameConstants.unlockAllCharacters, StringComparison.Ordinal))
        {

            Debug.Log("////////////////// 3");

            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Or ... an unknown product has been purchased by this user.
        else 
        {
            // The unrecognized product is still acknowledged as Complete below.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Is useful when saving purchased products to the cloud, 
        // and when that save is delayed.
        return PurchaseProcessingResult.Complete;
    }


    //---------- start --------------
    public void BuyIAPCoins(string key)
    {
        // All three buy methods pass the key straight through. The reward depends only on the key,
        // not on which method was called.
        this.BuyProductID(key);
    }

    public void BuyIAPNoAds(string key)
    {
        this.BuyProductID(key);
    }

    public void BuyIAPUnlockCharacters(string key)
    {
        this.BuyProductID(key);
    }
    //---------- end -----------------

    private void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                // Nothing is granted at this point; the reward is applied later in
                // ProcessPurchase.
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    /// <summary>
    /// Only logs. The message shows the store-specific id, not the general id that ProcessPurchase
    /// compares.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
