/*
 * Tests the coin economy: the config tables, the refreshing shop's six offers and their prices,
 * buying a refresh or an item against a SaveGame's coin balance, and shop data round trips through
 * the save file and JsonUtility. Every shop is built by ResetShop, which starts from an empty item
 * list and calls Reset before any Items are read. Several tests seed UnityEngine.Random first, so
 * the rolled qualities and mechanics repeat from run to run. Tests that write the save delete
 * SaveGame.FilePath at the start and at the end, so a file left by another test cannot change the
 * loaded coins or inventory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using zenvelin.sbr2;

public class EconomyTests : SceneTest
{
    /// <summary>
    /// Single throws unless the save holds exactly one Coin entry.
    /// </summary>
    private static int Coins(SaveGame save) => save.Resources.Single(r => r.Resource == Resource.Coin).Amount;

    private static RefreshingShop ResetShop()
    {
        // With no stored items, the offers come only from Reset's own rolls and not from saved
        // data.
        var shop = new RefreshingShop(new RefreshingShopData(new List<RefreshingShopItem>()));
        shop.Reset();
        return shop;
    }

    /// <summary>
    /// Flattens each offer to mechanic, quality, price resource and amount, joined by ";". Two
    /// shops then compare equal by content and order even when they hold different offer objects.
    /// </summary>
    private static string Offers(RefreshingShop shop) =>
        string.Join(";", shop.Items.Select(i => $"{i.Item.Mechanic} {i.Item.ItemQuality} {i.Price.Resource} {i.Price.Amount}"));

    [Fact]
    public void ConfigTablesLoadWithTheirConstantsAndTheShippedVersion()
    {
        Assert.Equal(Config.MaxRechargingKeys, Config.ShopResourcePacks[ShopResourcePack.Keys1].Amount);
        Assert.NotEqual(0, Config.ShopResourcePacks[ShopResourcePack.Keys1].Amount);
        Assert.All(Config.RefreshingShopConfigs.Where(c => c.ItemQuality != ItemQuality.Legendary),
            c => Assert.Equal(Config.ItemCoinSellMultiplier, c.CoinSellMultiplier));
        // Each ability's tiers are its mechanic's values at the steps that have one.
        Assert.All(Config.Abilities, a => Assert.Equal(Config.Mechanics[a.Mechanic].Values.Where(v => v != -1), a.TierValues));

        // The VERSION.txt copied beside the test binaries must hold a line break and, once
        // trimmed, equal Config.VersionHash.
        string shipped = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "VERSION.txt"));
        Assert.Contains("\n", shipped);
        Assert.Equal(shipped.Trim(), Config.VersionHash);
    }

    [Fact]
    public void ResetOffersAnItemPerSlotAtThreeTimesItsBuyingPriceFromTheReachedDrops()
    {
        // Seed 1 makes slot 6's roll and the picked mechanics repeatable.
        UnityEngine.Random.InitState(1);
        var shop = ResetShop();

        // Slots 1 to 5 have fixed qualities, and only the sixth slot rolls.
        Assert.Equal(6, shop.Items.Count);
        Assert.Equal(new[] { ItemQuality.Common, ItemQuality.Common, ItemQuality.Rare, ItemQuality.Rare, ItemQuality.Epic },
            shop.Items.Take(5).Select(i => i.Item.ItemQuality));
        Assert.Contains(shop.Items[5].Item.ItemQuality, new[] { ItemQuality.Epic, ItemQuality.Legendary });
        foreach (var offer in shop.Items)
        {
            var buying = ItemFactory.GetItemBuyingPrice(offer.Item.ItemQuality, 1, 0, 1);
            // Each offer costs coins at three times the buying price. For example, a Common at the
            // buying price of 234 checked below must be offered at 702.
            Assert.Equal((Resource.Coin, buying.Amount * 3), (offer.Price.Resource, offer.Price.Amount));
            // Reset is at world 1, region 0, level 1: the starting items and level 1's drop.
            Assert.Contains(offer.Item.Mechanic, new[] { Mechanic.BikeMaxMotorTorque, Mechanic.BikeMoveRotation, Mechanic.BikeMaxVelocity });
        }
        // Prices follow the item's worth and the reached level's difficulty.
        Assert.Equal(234, ItemFactory.GetItemBuyingPrice(ItemQuality.Common, 1, 0, 1).Amount);
        Assert.True(ItemFactory.GetItemBuyingPrice(ItemQuality.Common, 9, 3, -2).Amount > 234);

        // Further on, the region's random drops and the unlocked mechanics are offered too.
        var mechanics = new HashSet<Mechanic>();
        // Fifty refreshes at (1, 2, 1) gather every mechanic offered, so rarely rolled ones still
        // appear.
        for (int i = 0; i < 50; i++)
        {
            shop.Refresh(1, 2, 1);
            mechanics.UnionWith(shop.Items.Select(o => o.Item.Mechanic));
        }
        Assert.Contains(Mechanic.Boost, mechanics);
        Assert.Contains(Mechanic.BoosterRewardForStuntsPlus, mechanics);
        Assert.DoesNotContain(Mechanic.BoosterDuration, mechanics); // region 2's level 3 drop
        Assert.DoesNotContain(Mechanic.Rocket, mechanics);
    }

    [Fact]
    public void SlotSixRollsEpicOrLegendaryByLikelihood()
    {
        UnityEngine.Random.InitState(2);
        var shop = ResetShop();
        // Counts how often slot 6 (index 5) comes out Legendary over 400 refreshes. At 0.5 the
        // expected count is 200, and 160 to 240 allows 40 either way.
        int Legendaries(int difficulty, int region)
        {
            int count = 0;
            for (int i = 0; i < 400; i++)
            {
                shop.Refresh(difficulty, region, 1);
                count += shop.Items[5].Item.ItemQuality == ItemQuality.Legendary ? 1 : 0;
            }
            return count;
        }

        // 0.5 each, at the start as further on.
        Assert.InRange(Legendaries(3, 2), 160, 240);
        Assert.InRange(Legendaries(1, 1), 160, 240);

        // With likelihoods that leave a gap, a roll past Epic's range gets Legendary at
        // difficulty and region 1 whatever Legendary's own range.
        foreach (var config in Config.RefreshingShopConfigs.Where(c => c.Slot == 6))
            config.LikelyhoodOfAppearance = 0.25f;
        try
        {
            // Epic's 0.25 plus the 0.5 gap give Legendary 0.75 of the rolls, so about 300 of 400.
            Assert.InRange(Legendaries(1, 1), 260, 340);
        }
        finally
        {
            // Config's tables are static and shared with the other tests, so the original 0.5 is
            // put back even if the assert fails.
            foreach (var config in Config.RefreshingShopConfigs.Where(c => c.Slot == 6))
                config.LikelyhoodOfAppearance = 0.5f;
        }
    }

    [Fact]
    public void BuyRefreshSpendsItsPriceAndRerollsOnlyWithEnoughCoins()
    {
        var save = new SaveGame();
        var shop = ResetShop();
        int price = Config.GetRefreshingShopPrice(Resource.Coin);
        Assert.Equal(Config.Resources.Single(r => r.Resource == Resource.Coin).StartAmount, Coins(save));

        // Spends coins until fewer than one refresh's price remain. Each pass checks the exact
        // deduction and that none of the previous offer objects survives the reroll.
        while (Coins(save) >= price)
        {
            int before = Coins(save);
            var offers = shop.Items.ToList();
            Assert.True(shop.BuyRefresh(save));
            Assert.Equal(before - price, Coins(save));
            Assert.Equal(6, shop.Items.Count);
            Assert.DoesNotContain(shop.Items, offers.Contains);
        }

        int left = Coins(save);
        var kept = shop.Items.ToList();
        // Once the coins are short, BuyRefresh returns false and leaves both the coins and the
        // offer list untouched.
        Assert.False(shop.BuyRefresh(save));
        Assert.Equal(left, Coins(save));
        Assert.Equal(kept, shop.Items);
    }

    [Fact]
    public void BuyItemPaysStoresSavesAndReplacesTheSlotOnlyWithEnoughCoins()
    {
        // With no file present, Load can only see what BuyItem itself writes.
        File.Delete(SaveGame.FilePath);
        var save = new SaveGame();
        var shop = ResetShop();
        var offer = shop.Items[0];

        Assert.True(shop.BuyItem(offer, save));
        Assert.Equal(Config.Resources.Single(r => r.Resource == Resource.Coin).StartAmount - offer.Price.Amount, Coins(save));
        Assert.Equal(new[] { offer.Item }, save.Inventory.Items);
        // Loading back proves that BuyItem wrote the purchase and the new balance to disk.
        var saved = SaveGame.Load();
        Assert.Equal((offer.Item.Mechanic, offer.Item.ItemQuality), (saved.Inventory.Items.Single().Mechanic, saved.Inventory.Items.Single().ItemQuality));
        Assert.Equal(Coins(save), Coins(saved));
        // The bought slot gets a new offer object of the same Common quality.
        Assert.NotSame(offer, shop.Items[0]);
        Assert.Equal(ItemQuality.Common, shop.Items[0].Item.ItemQuality);

        // An offer that is not in the shop buys nothing.
        Assert.False(shop.BuyItem(new RefreshingShopItem(offer.Item, offer.Price), save));

        // Buying slot 1 again until the coins run short.
        while (Coins(save) >= shop.Items[0].Price.Amount)
            Assert.True(shop.BuyItem(shop.Items[0], save));
        int left = Coins(save), owned = save.Inventory.Items.Count;
        var kept = shop.Items.ToList();
        // At least two owned items means the loop bought once more after the first purchase.
        Assert.True(owned >= 2);
        Assert.False(shop.BuyItem(shop.Items[0], save));
        Assert.Equal((left, owned), (Coins(save), save.Inventory.Items.Count));
        Assert.Equal(kept, shop.Items);
        File.Delete(SaveGame.FilePath);
    }

    [Fact]
    public void SaveKeepsTheShopsOffersAndLoadGivesThemBack()
    {
        File.Delete(SaveGame.FilePath);
        var save = SaveGame.Load();
        // A save loaded with no file present has an empty shop and the start amount of coins.
        Assert.Empty(save.RefreshingShop.Items);
        Assert.Equal(Config.Resources.Single(r => r.Resource == Resource.Coin).StartAmount, Coins(save));
        save.RefreshingShop.Reset();
        string offered = Offers(save.RefreshingShop);

        Assert.True(save.RefreshingShop.BuyItem(save.RefreshingShop.Items[0], save));
        var loaded = SaveGame.Load();
        // BuyItem saved before it replaced the bought offer.
        Assert.Equal(offered, Offers(loaded.RefreshingShop));
        Assert.Equal(Coins(save), Coins(loaded));
        // Only the one bought item is stored.
        Assert.Single(loaded.Inventory.Items);
        File.Delete(SaveGame.FilePath);
    }

    [Fact]
    public void SerializableDataGivesTheSameOffersBack()
    {
        var shop = ResetShop();
        // Only GetSerializableData's output is written to JSON and read back into a new shop.
        string json = JsonUtility.ToJson(shop.GetSerializableData());

        var loaded = new RefreshingShop(JsonUtility.FromJson<RefreshingShopData>(json));
        Assert.Equal(Offers(shop), Offers(loaded));

        // Setting a shop's own data back keeps its offers.
        string before = Offers(shop);
        // Feeding a shop its own data back must not drop or reorder its offers.
        shop.SetDeserializedData(shop.GetSerializableData());
        Assert.Equal(before, Offers(shop));
    }
}
