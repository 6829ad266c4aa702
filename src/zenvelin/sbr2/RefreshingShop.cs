/*
 * Keeps a list of shop offers, one per configured slot, and rebuilds it by picking a quality for
 * each slot from Config.RefreshingShopConfigs. Each offer is an item of that quality, priced at
 * three times its buying price. Refresh fills every slot, BuyRefresh charges coins before calling
 * it, and BuyItem charges for one offer, stores its item and replaces only that slot with a new
 * item of the same quality. The list can also be restored from, or written to, RefreshingShopData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace zenvelin.sbr2
{
    public class RefreshingShop
    {
        public List<RefreshingShopItem> Items;

        /// <summary>
        /// Reached through the public constructor's chaining, so Items exists before deserialized
        /// entries are added to it.
        /// </summary>
        private RefreshingShop()
        {
            Items = new List<RefreshingShopItem>();
        }

        public void Refresh(int maxDifficulty, int maxRegion, int maxLevel)
        {
            Items.Clear();

            // Slots are numbered from 1 up to the highest Slot value found in the configs.
            int maxSlots = Config.RefreshingShopConfigs.Max(r => r.Slot);

            for (int slot = 1; slot <= maxSlots; slot++)
            {
                var availableSlotConfigs = Config.RefreshingShopConfigs.Where(r => r.Slot == slot).ToList();
                Config.RefreshingShopConfig finalConfig = null;

                if (availableSlotConfigs.Count == 1)
                {
                    finalConfig = availableSlotConfigs[0];
                }
                else if (availableSlotConfigs.Count > 1)
                {
                    // Roulette pick: each config covers a span as wide as its
                    // LikelyhoodOfAppearance, starting where the previous span ended. With
                    // likelihoods 0.3 and 0.7 and a roll of 0.5, the first span [0, 0.3] misses,
                    // offset becomes 0.3, and the second span [0.3, 1.0] takes it.
                    float randomApperancePercentage = UnityEngine.Random.Range(0, 1f);

                    float offset = 0f;
                    foreach (var conf in availableSlotConfigs)
                    {
                        // While both maxima are at most 1, the first Legendary config reached is
                        // chosen whatever the roll, unless an earlier config already matched the
                        // roll.
                        if ((maxDifficulty <= 1 && maxRegion <= 1) && conf.ItemQuality == ItemQuality.Legendary)
                        {
                            finalConfig = conf;
                            break;
                        }

                        var likelyhood = conf.LikelyhoodOfAppearance;

                        if (randomApperancePercentage >= offset && randomApperancePercentage <= offset + likelyhood)
                        {
                            finalConfig = conf;
                            break;
                        }

                        offset += conf.LikelyhoodOfAppearance;
                    }
                }
                else // can't happen
                {
                    throw new Exception("RefreshingShop.Refresh(): no finalConfig found for slot " + slot);
                }

                var item = createItem(finalConfig.ItemQuality, maxDifficulty, maxRegion, maxLevel);
                Items.Add(item);
            }
        }

        protected RefreshingShopItem createItem(ItemQuality itemQuality, int maxDifficulty, int maxRegion, int maxLevel)
        {
            var item = ItemFactory.Instance.CreateItemAndForceQuality(itemQuality, maxDifficulty, maxRegion, maxLevel, true);

            var price = ItemFactory.GetItemBuyingPrice(item.ItemQuality, maxDifficulty, maxRegion, maxLevel);
            // Offers cost three times the normal buying price, rounded to an int, so 25 becomes
            // 75.
            price.Amount = Mathf.RoundToInt(price.Amount * 3f);

            return new RefreshingShopItem(item, price);
        }

        public bool BuyRefresh(SaveGame saveGame)
        {
            // The coin price is read once for the check and again for spending.
            if (saveGame.HasResource(Resource.Coin, Config.GetRefreshingShopPrice(Resource.Coin)))
            {
                saveGame.SpendResource(Resource.Coin, Config.GetRefreshingShopPrice(Resource.Coin));
                Refresh(saveGame.MaxDifficulty, saveGame.MaxRegion, saveGame.MaxLevel);
                return true;
            }
            else
            {
                Debug.LogWarning("TODO: BuyRefresh() Purchase dialog missing in RefreshingShop.BuyItem");
                return false;
            }
        }

        public bool BuyItem(RefreshingShopItem item, SaveGame saveGame)
        {
            int index = -1;
            int maxSlots = Config.RefreshingShopConfigs.Max(r => r.Slot);
            for (int i = 0; i < maxSlots; i++)
            {
                if (Items[i] != null)
                    if (Items[i] == item)
                    {
                        if (saveGame.HasResource(item.Price))
                        {
                            saveGame.SpendResource(item.Price);
                            saveGame.Inventory.AddNewItem(item.Item);
                            // The save happens after spending and adding, before the slot is
                            // replaced.
                            saveGame.Save(null, true);

                            index = i;
                        }
                        else
                        {
                            Debug.LogWarning("TODO: BuyItem() Purchase dialog missing in RefreshingShop.BuyItem");
                            return false;
                        }
                    }
            }

            if (index > -1)
            {
                // Only the bought slot gets a fresh item of the same quality, and the other slots
                // keep their items. If no slot held the item, the method returns false.
                var item2 = createItem(Items[index].Item.ItemQuality, saveGame.MaxDifficulty, saveGame.MaxRegion, saveGame.MaxLevel);
                Items[index] = item2;
                return true;
            }

            return false;
        }

        public RefreshingShop(RefreshingShopData data) : this()
        {
            SetDeserializedData(data);
        }

        public void Reset()
        {
            Items.Clear();
            // Reset rebuilds with difficulty 1, region 0 and level 1, which meets the Legendary
            // shortcut condition in Refresh.
            Refresh(1, 0, 1);
        }

        public void SetDeserializedData(RefreshingShopData data)
        {
            Items.Clear();
            foreach (var item in data.Items)
            {
                // Each stored entry is rebuilt from its Item and Price into a new
                // RefreshingShopItem.
                Items.Add(new RefreshingShopItem(item.Item, item.Price));
            }
        }

        public RefreshingShopData GetSerializableData()
        {
            return new RefreshingShopData(Items);
        }
    }
}
