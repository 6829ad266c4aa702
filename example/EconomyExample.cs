// The economy's part of the example: a new save game buys from a freshly reset refreshing shop.
using System;
using System.Collections.Generic;
using System.Linq;
using zenvelin.sbr2;

public static class EconomyExample
{
    public static void Run()
    {
        var save = new SaveGame();
        var shop = new RefreshingShop(new RefreshingShopData(new List<RefreshingShopItem>()));
        shop.Reset();
        Console.WriteLine($"Build {Config.VersionHash}; the refreshing shop offers:");
        foreach (var offer in shop.Items)
            Console.WriteLine($"  {offer.Item.ItemQuality} {offer.Item.Mechanic} for {offer.Price.Amount} {offer.Price.Resource}");

        var bought = shop.Items[0];
        bool done = shop.BuyItem(bought, save);
        Console.WriteLine($"Bought the {bought.Item.ItemQuality} {bought.Item.Mechanic}: {done}; coins left: " +
            $"{save.Resources.First(r => r.Resource == Resource.Coin).Amount}, items owned: {save.Inventory.Items.Count}, saved to {SaveGame.FilePath}");
        Console.WriteLine($"Slot 1 now offers a {shop.Items[0].Item.ItemQuality} {shop.Items[0].Item.Mechanic} for {shop.Items[0].Price.Amount} coins");
    }
}
