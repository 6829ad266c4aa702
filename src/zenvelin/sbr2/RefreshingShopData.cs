using System;
using System.Collections.Generic;

namespace zenvelin.sbr2
{
    /// <summary>
    /// The RefreshingShop's offers as they are saved.
    /// </summary>
    [Serializable]
    public class RefreshingShopData
    {
        public List<RefreshingShopItem> Items;

        /// <summary>
        /// Copies the list, so the data keeps these offers when the shop's own list changes.
        /// </summary>
        public RefreshingShopData(List<RefreshingShopItem> items)
        {
            Items = new List<RefreshingShopItem>(items);
        }
    }
}
