// The economy's part of the example: a new save game buys from its freshly reset refreshing shop
// and is loaded back.
using System;
using System.IO;
using System.Linq;
using zenvelin.sbr2;

public static class EconomyExample
{
    public static void Run()
    {
        // File.Delete does not throw when the file is already absent, so this line also works on a
        // first run. After it, Load finds no earlier save at that path.
        File.Delete(SaveGame.FilePath);
        var save = SaveGame.Load();
        var shop = save.RefreshingShop;
        shop.Reset();
        Console.WriteLine($"Build {Config.VersionHash}; the refreshing shop offers:");
        foreach (var offer in shop.Items)
            Console.WriteLine($"  {offer.Item.ItemQuality} {offer.Item.Mechanic} for {offer.Price.Amount} {offer.Price.Resource}");

        var bought = shop.Items[0];
        // BuyItem returns whether the purchase went through. The coin and inventory figures
        // printed next can be checked against the prices listed above.
        bool done = shop.BuyItem(bought, save);
        Console.WriteLine($"Bought the {bought.Item.ItemQuality} {bought.Item.Mechanic}: {done}; coins left: " +
            $"{save.Resources.First(r => r.Resource == Resource.Coin).Amount}, items owned: {save.Inventory.Items.Count}, saved to {SaveGame.FilePath}");
        Console.WriteLine($"Slot 1 now offers a {shop.Items[0].Item.ItemQuality} {shop.Items[0].Item.Mechanic} for {shop.Items[0].Price.Amount} coins");
        // A second Load reads the file at the same path. Its coins, item count and first slot can
        // then be compared with the in-memory figures printed before.
        var loaded = SaveGame.Load();
        var saved = loaded.RefreshingShop.Items[0];
        Console.WriteLine($"Loaded back: {loaded.Resources.First(r => r.Resource == Resource.Coin).Amount} coins, " +
            $"{loaded.Inventory.Items.Count} items, slot 1 as saved: a {saved.Item.ItemQuality} {saved.Item.Mechanic} for {saved.Price.Amount} coins");
    }
}
