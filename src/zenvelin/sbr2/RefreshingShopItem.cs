using System;

namespace zenvelin.sbr2
{
    /// <summary>
    /// One offer of the RefreshingShop: an item and its price.
    /// </summary>
    [Serializable]
    public class RefreshingShopItem
    {
        public Item Item;
        public ResourceAmount Price;

        public RefreshingShopItem(Item item, ResourceAmount price)
        {
            Item = item;
            Price = price;
        }
    }
}
