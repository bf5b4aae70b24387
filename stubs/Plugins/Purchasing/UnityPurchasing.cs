// Stands in for Unity IAP (a billing service): the store initialises with the configured products, and every purchase fails unpaid unless a test's own call says otherwise.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending,
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined,
    }

    public enum InitializationFailureReason
    {
        NoProductsAvailable,
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public string storeSpecificId { get; internal set; }
        public ProductType type { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public bool availableToPurchase { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> All = new List<Product>();

        public Product WithID(string id)
        {
            return All.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : class;
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly ProductCollection Products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            // The module argument is ignored, unlike Unity IAP, where the builder takes its store
            // configuration from the module it is given.
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            var definition = new ProductDefinition { id = id, storeSpecificId = id, type = type };
            Products.All.Add(new Product { definition = definition, availableToPurchase = true });
            return this;
        }
    }

    /// <summary>Answers at once. Nothing is ever paid, and there is nothing to restore, unless a test calls SetPaidForTest.</summary>
    public static class UnityPurchasing
    {
        static bool s_paid;

        /// <summary>For tests only: whether purchases are paid from now on.</summary>
        public static void SetPaidForTest(bool paid)
        {
            s_paid = paid;
        }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.Products.All.Count == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
            else
            {
                var store = new Store(listener, builder.Products);
                listener.OnInitialized(store, store);
            }
        }

        class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener _listener;

            public Store(IStoreListener listener, ProductCollection products)
            {
                _listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; private set; }

            public void InitiatePurchase(Product product)
            {
                // The value ProcessPurchase returns is never read, so Pending changes nothing
                // here; Unity IAP keeps a pending purchase unconfirmed and delivers it again
                // later.
                if (s_paid) _listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                else _listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            public T GetExtension<T>() where T : class
            {
                return this as T;
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                // Only the callback runs; unlike Unity IAP, a restore here sends no restored
                // purchase to ProcessPurchase.
                callback(s_paid);
            }
        }
    }
}
