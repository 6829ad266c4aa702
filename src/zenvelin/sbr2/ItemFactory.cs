using System;
using System.Linq;
using UnityEngine;

namespace zenvelin.sbr2
{
    /// <summary>
    /// Makes items from Config.ItemDrops and prices them from Config.Resources. The progress
    /// arguments are the furthest world (the difficulty step), region and level reached.
    /// </summary>
    public class ItemFactory
    {
        private static ItemFactory instance;

        /// <summary>
        /// Created on first use.
        /// </summary>
        public static ItemFactory Instance
        {
            get
            {
                if (instance == null)
                    instance = new ItemFactory();
                return instance;
            }
        }

        /// <summary>
        /// Makes an item of the given quality, whatever quality the drop rows give its mechanic.
        /// The mechanic is drawn from the ItemDrops rows reached at that progress: the
        /// random-drop rows (level -1, DropPool 0) and, when includeLevelDrops is set, also the
        /// levels' own drops (a level number, DropPool -1), that is the starting items and the
        /// mechanics the reached levels unlocked. The RefreshingShop sets it, so that it has
        /// something to offer from the first level on, before any region with random drops.
        /// </summary>
        public Item CreateItemAndForceQuality(ItemQuality itemQuality, int maxDifficulty, int maxRegion, int maxLevel, bool includeLevelDrops)
        {
            var drops = Config.ItemDrops.Where(d => (includeLevelDrops || d.Level == -1) && isReached(d, maxDifficulty, maxRegion, maxLevel)).ToList();
            var drop = drops[UnityEngine.Random.Range(0, drops.Count)];
            return new Item(drop.Mechanic, itemQuality);
        }

        /// <summary>
        /// The coins an item of the quality costs: its worth in Config.Resources turned into
        /// coins, times the difficulty (0 to 1) of the level reached.
        /// </summary>
        public static ResourceAmount GetItemBuyingPrice(ItemQuality itemQuality, int maxDifficulty, int maxRegion, int maxLevel)
        {
            float itemValue = Config.Resources.First(r => r.Resource == Resource.Item && r.ItemQuality == itemQuality).Value;
            float coinValue = Config.Resources.First(r => r.Resource == Resource.Coin).Value;
            float difficulty = findLevel(maxDifficulty, maxRegion, maxLevel).Difficulty;
            return new ResourceAmount(Resource.Coin, Mathf.RoundToInt(itemValue / coinValue * difficulty));
        }

        /// <summary>
        /// An earlier world, an earlier region of the world (-1: any region), or in the same
        /// region a level (-1: any level) no further along the chain than maxLevel.
        /// </summary>
        private static bool isReached(Config.ItemDropConfig drop, int maxDifficulty, int maxRegion, int maxLevel)
        {
            if (drop.World != maxDifficulty)
                return drop.World < maxDifficulty;
            if (drop.Region != maxRegion)
                return drop.Region < maxRegion;
            return drop.Level == -1 || findLevel(drop.World, drop.Region, drop.Level).MapPosition.x <= findLevel(maxDifficulty, maxRegion, maxLevel).MapPosition.x;
        }

        private static Config.LevelConfig findLevel(int world, int region, int level)
        {
            return Array.Find(Config.Levels, l => l.World == world && l.Region == region && l.Level == level);
        }
    }
}
