/*
 * Describes one store product by its SKU, title and price, all fixed at construction and exposed
 * read-only. The price is kept as the text the store supplied and is never parsed as a number.
 */
using System;

namespace InAppPurchasing.Purchasable
{
    public class IAPObject
    {
        protected string sku;
        protected string price;
        protected string title;
        protected string purchaseInfo;

        public IAPObject(string _sku, string _price, string _title)
        {
            sku = _sku;
            price = _price;
            title = _title;
        }

        #region Properties

        public String SKU
        {
            get
            {
                return sku;
            }
        }

        public String Title
        {
            get
            {
                return title;
            }
        }

        public String Price
        {
            get
            {
                return price;
            }
        }

        public String PurchaseInfo
        {
            get
            {
                return purchaseInfo;
            }
        }

    #endregion
    }
}
