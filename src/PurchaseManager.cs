using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using TMPro;

/// <summary>
/// Bridges Unity IAP and the game. Purchase results arrive asynchronously through the
/// IStoreListener callbacks below, and purchased goods are applied to the SceneController found at
/// Start.
/// </summary>
public class PurchaseManager : MonoBehaviour, IStoreListener
{
    // Unity IAP objects 
    private static IStoreController m_StoreController;
    /// <summary>
    /// These are static, so one store connection is shared by every instance and survives scene
    /// reloads. Start skips initialization once the controller is set.
    /// </summary>
    private static IExtensionProvider m_StoreExtensionProvider;

    //SceneController
    private SceneController tsc;

    // Product identifiers for all products capable of being purchased: 
    // "convenience" general identifiers for use with Purchasing, and their store-specific identifier 
    // counterparts for use with and outside of Unity Purchasing. Define store-specific identifiers 
    // also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)

    // General product identifiers for the consumable and subscription products.
    // Use these handles in the code to reference which product to purchase. Also use these values 
    // when defining the Product Identifiers on the store. Except, for illustration purposes, the 
    // kProductIDSubscription - it has custom Apple and Google identifiers. We declare their store-
    // specific mapping to Unity Purchasing's AddProduct, below.
    public static string hundredthirtyTokens = "130Tokens";
    public static string trumpDeck = "TrumpDeck";
    /// <summary>
    /// The general id for the subscription is mapped to a different product id on each store in
    /// InitializePurchasing. Code elsewhere always uses this general id.
    /// </summary>
    public static string kProductIDSubscription = "subscription";

    // Apple App Store-specific product identifier for the subscription product.
    private static string kProductNameAppleSubscription = "com.TalteLio.TarotQueens.subscription.new";

    // Google Play Store-specific product identifier subscription product.
    private static string kProductNameGooglePlaySubscription = "com.TalteLio.TarotQueens.subscription.original";

    void Start()
    {
        // ProcessPurchase writes to this reference, so a SceneController must exist when this
        // Start runs.
        tsc = FindObjectOfType<SceneController>();
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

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

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(hundredthirtyTokens, ProductType.Consumable);
        // This is registered as consumable, so the store lets it be bought again, and
        // ProcessPurchase re-applies it each time.
        builder.AddProduct(trumpDeck, ProductType.Consumable);
        // Continue adding the subscription product.
        builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs
            {
                { kProductNameAppleSubscription, AppleAppStore.Name },
                { kProductNameGooglePlaySubscription, GooglePlay.Name },
            });

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }
    /// <summary>
    /// Both references are set together in OnInitialized. Requiring both keeps purchase and restore
    /// from running against a half-set state.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyConsumable()
    {
        // Buy the consumable product using its general identifier. Expect a response either
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(hundredthirtyTokens);
    }
    public void BuyConsumable2()
    {
        // Buy the consumable product using its general identifier. Expect a response either
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(trumpDeck);
    }
    public void BuySubscription()
    {
        // Buy the subscription product using its the general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        // Notice how we use the general product identifier in spite of this ID being mapped to
        // custom store-specific identifiers above.
        BuyProductID(kProductIDSubscription);
    }
    /// <summary>
    /// Nothing is bought unless the store is initialized and the product is both known to this
    /// store and available. Every refusal is only logged.
    /// </summary>
    void BuyProductID(string productId)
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
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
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


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            // On the success path, results arrive later through the RestoreTransactions callback
            // and ProcessPurchase.
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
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
    /// The references stay null after a failure, so later buy and restore calls only log. Nothing
    /// here retries.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }
    /// <summary>
    /// Products are matched by general id with an ordinal, case-sensitive comparison, so ids must
    /// match exactly.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, hundredthirtyTokens, StringComparison.Ordinal))
        {

            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // Each purchase adds 130 to the hard token balance. For example, 20 becomes 150.
            tsc.hardtokenScore += 130;
            // Concatenating with an empty string turns the int into the label text.
            tsc.tokens3.text = string.Empty + tsc.hardtokenScore;

            tsc.purchasePanel.SetActive(false);
            tsc.TEpanel1.SetActive(true);

            // Panels are switched before trumping begins, so the purchase panel is already hidden
            // when it starts.
            tsc.BeginTrumping();
        }
        // Or ... a consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, trumpDeck, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Entries 0 through 21 are all set to 1, which unlocks the whole 22-entry array.
            // PlayerData saves these entries at stats 52 to 73.
            tsc.tcards[0] = 1;
            tsc.tcards[1] = 1;
            tsc.tcards[2] = 1;
            tsc.tcards[3] = 1;
            tsc.tcards[4] = 1;
            tsc.tcards[5] = 1;
            tsc.tcards[6] = 1;
            tsc.tcards[7] = 1;
            tsc.tcards[8] = 1;
            tsc.tcards[9] = 1;
            tsc.tcards[10] = 1;
            tsc.tcards[11] = 1;
            tsc.tcards[12] = 1;
            tsc.tcards[13] = 1;
            tsc.tcards[14] = 1;
            tsc.tcards[15] = 1;
            tsc.tcards[16] = 1;
            tsc.tcards[17] = 1;
            tsc.tcards[18] = 1;
            tsc.tcards[19] = 1;
            tsc.tcards[20] = 1;
            tsc.tcards[21] = 1;
        }
        // Or ... a subscription product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
        {
            // The subscription is only logged. No game state changes when it is bought or
            // restored.
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Or ... an unknown product has been purchased by this user. Fill in additional products here....
        else
        {
            // An unrecognized id is still answered with Complete below.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Returning Complete tells Unity IAP the transaction is finished, so it will not be
        // delivered again. Every grant has to be applied before this return.
        return PurchaseProcessingResult.Complete;
    }
    /// <summary>
    /// This logs the store-specific id rather than the general one, so the subscription shows its
    /// per-store name.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
