// Stand-in for UnityEngine.Purchasing, the billing service. It builds the store's products from the
// ConfigurationBuilder, and answers every purchase unpaid (OnPurchaseFailed). Only a test's own call
// to TestStore.AnswerPaid may make it pay.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule { }
    public interface IStoreExtension { }
}

namespace UnityEngine.Purchasing
{
    using UnityEngine.Purchasing.Extension;

    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase = true;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) { return all.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public static class AppleAppStore { public const string Name = "AppleAppStore"; }
    public static class GooglePlay { public const string Name = "GooglePlay"; }

    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();
        public void Add(string id, string store) { byStore[store] = id; }
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return byStore.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type) { return AddProduct(id, type, null); }
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            // The store IDs are ignored and each product's store-specific ID is its own ID, while
            // Unity IAP takes the ID given for the active store.
            products.Add(new ProductDefinition { id = id, storeSpecificId = id, type = type });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            TestStore store = new TestStore(listener);
            foreach (ProductDefinition d in builder.products) store.products.all.Add(new Product { definition = d });
            // Initialization here always succeeds at the next frame and OnInitializeFailed is
            // never called, though Unity IAP calls it when purchasing is unavailable or no
            // products are available.
            EngineHost.Post(() => listener.OnInitialized(store, store));
        }
    }

    /// <summary>The store of this machine: no payment goes through it.</summary>
    public sealed class TestStore : IStoreController, IExtensionProvider
    {
        static bool answerPaid;
        static TestStore() { EngineHost.Resetting += () => answerPaid = false; }
        readonly IStoreListener listener;
        public ProductCollection products { get; } = new ProductCollection();

        internal TestStore(IStoreListener listener) { this.listener = listener; }

        /// <summary>For a test's own call only: the purchases that follow are paid.</summary>
        public static void AnswerPaid(bool paid) { answerPaid = paid; }

        public void InitiatePurchase(Product product)
        {
            if (answerPaid) EngineHost.Post(() => listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product }));
            else EngineHost.Post(() => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
        }

        /// <summary>
        /// Every extension is null here, so a call such as RestoreTransactions on it throws, while
        /// Unity IAP hands back an extension object.
        /// </summary>
        public T GetExtension<T>() where T : IStoreExtension { return default(T); }
    }
}
