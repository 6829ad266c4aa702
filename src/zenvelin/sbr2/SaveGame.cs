using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace zenvelin.sbr2
{
    /// <summary>
    /// The player's progress and possessions, saved as JSON.
    /// </summary>
    [Serializable]
    public class SaveGame
    {
        /// <summary>
        /// The file Save writes.
        /// </summary>
        public static string FilePath => Path.Combine(Application.persistentDataPath, "savegame.json");

        /// <summary>
        /// The amount of each resource the player owns.
        /// </summary>
        public List<ResourceAmount> Resources;
        public Inventory Inventory = new Inventory();
        /// <summary>
        /// The furthest world (difficulty step), region and level reached.
        /// </summary>
        public int MaxDifficulty;
        public int MaxRegion;
        public int MaxLevel;
        /// <summary>
        /// The refreshing shop's offers as last saved.
        /// </summary>
        public RefreshingShopData RefreshingShopData = new RefreshingShopData(new List<RefreshingShopItem>());
        /// <summary>
        /// The shop whose offers Save writes; Load sets it.
        /// </summary>
        [NonSerialized]
        public RefreshingShop RefreshingShop;

        private string savedJson;

        /// <summary>
        /// A new game: the start amounts of Config.Resources (the rows not kept per quality or
        /// per mechanic) at the first level of Config.Levels.
        /// </summary>
        public SaveGame()
        {
            Resources = Config.Resources.Where(r => r.ItemQuality == null && r.Mechanic == null)
                .Select(r => new ResourceAmount(r.Resource, r.StartAmount)).ToList();
            MaxDifficulty = Config.Levels[0].World;
            MaxRegion = Config.Levels[0].Region;
            MaxLevel = Config.Levels[0].Level;
        }

        /// <summary>
        /// Reads FilePath back, or gives a new game when there is no file, with its shop made from
        /// the saved offers (a new game's shop is empty until it is reset).
        /// </summary>
        public static SaveGame Load()
        {
            SaveGame saveGame = File.Exists(FilePath) ? JsonUtility.FromJson<SaveGame>(File.ReadAllText(FilePath)) : new SaveGame();
            saveGame.RefreshingShop = new RefreshingShop(saveGame.RefreshingShopData);
            return saveGame;
        }

        public bool HasResource(Resource resource, int amount)
        {
            return Resources.First(r => r.Resource == resource).Amount >= amount;
        }

        public bool HasResource(ResourceAmount amount)
        {
            return HasResource(amount.Resource, amount.Amount);
        }

        public void SpendResource(Resource resource, int amount)
        {
            Resources.First(r => r.Resource == resource).Amount -= amount;
        }

        public void SpendResource(ResourceAmount amount)
        {
            SpendResource(amount.Resource, amount.Amount);
        }

        /// <summary>
        /// Writes the save game, with its shop's current offers, to FilePath as JSON, unless force
        /// is off and nothing changed since the last write, then tells the callback (if any)
        /// whether it wrote.
        /// </summary>
        public void Save(Action<bool> callback, bool force)
        {
            if (RefreshingShop != null)
                RefreshingShopData = RefreshingShop.GetSerializableData();
            string json = JsonUtility.ToJson(this, true);
            bool write = force || json != savedJson;
            if (write)
            {
                File.WriteAllText(FilePath, json);
                savedJson = json;
            }
            if (callback != null)
                callback(write);
        }
    }
}
