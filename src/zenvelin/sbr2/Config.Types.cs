using System;
using System.Collections.Generic;
using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// The other part of Config: the constants its tables read, the shop prices and the types
	/// the tables are made of. Each type keeps its constructor's arguments.
	/// </summary>
	public static partial class Config
	{
		/// <summary>
		/// The most keys that recharge over time; the Keys1 pack refills them. A const, so the
		/// ShopResourcePacks table reads it whatever the order of the static initializers.
		/// </summary>
		public const int MaxRechargingKeys = 5;

		/// <summary>
		/// The share of an item's coin price that selling it back pays. A const, so the
		/// RefreshingShopConfigs table reads it whatever the order of the static initializers.
		/// </summary>
		public const float ItemCoinSellMultiplier = 0.5f;

		/// <summary>
		/// The price of one refresh of the RefreshingShop in the given resource: the worth of
		/// one gem, 500 coins (Coin's value in Resources is 0.002 gem) or 1 gem.
		/// </summary>
		public static int GetRefreshingShopPrice(Resource resource)
		{
			switch (resource)
			{
				case Resource.Coin:
					return 500;
				case Resource.Gem:
					return 1;
				default:
					throw new ArgumentException("A shop refresh cannot be paid in " + resource);
			}
		}

		public class EventConfig
		{
			public EventType EventType;
			/// <summary>The rewards by rank range.</summary>
			public List<EventRewardConfig> Rewards;

			public EventConfig(EventType eventType, List<EventRewardConfig> rewards)
			{
				EventType = eventType;
				Rewards = rewards;
			}
		}

		public class EventRewardConfig
		{
			/// <summary>The first and the last rank, both included, that get the reward.</summary>
			public int FromRank;
			public int ToRank;
			public RewardBundle Reward;

			public EventRewardConfig(int fromRank, int toRank, RewardBundle reward)
			{
				FromRank = fromRank;
				ToRank = toRank;
				Reward = reward;
			}
		}

		public class RewardBundle
		{
			/// <summary>Items and consumeables in the reward; null when there are none.</summary>
			public List<Item> Items;
			public List<Mechanic> Consumeables;
			public ResourceBundle Resources;

			public RewardBundle(List<Item> items, List<Mechanic> consumeables, ResourceBundle resources)
			{
				Items = items;
				Consumeables = consumeables;
				Resources = resources;
			}
		}

		public class ResourceBundle
		{
			public ResourceAmount[] Amounts;

			public ResourceBundle(params ResourceAmount[] amounts)
			{
				Amounts = amounts;
			}
		}

		public class AbilityConfig
		{
			public Mechanic Mechanic;
			/// <summary>The ability's slot, 0 to 5.</summary>
			public int Slot;
			public int StartTier;
			/// <summary>The value of each of the 4 tiers, and what each tier costs.</summary>
			public float[] TierValues;
			public int[] TierCosts;

			public AbilityConfig(Mechanic mechanic, int slot, int startTier, float[] tierValues, int[] tierCosts)
			{
				Mechanic = mechanic;
				Slot = slot;
				StartTier = startTier;
				TierValues = tierValues;
				TierCosts = tierCosts;
			}
		}

		public class BonusConfig
		{
			public Mechanic Mechanic;
			/// <summary>A percentage for the PlusPercentage bonuses, a flat plus for the others.</summary>
			public int Amount;

			public BonusConfig(Mechanic mechanic, int amount)
			{
				Mechanic = mechanic;
				Amount = amount;
			}
		}

		/// <summary>
		/// A mechanic that drops as an item of a quality. The world is the difficulty step. A
		/// level of -1 means any level of the region: the row is in the region's random-drop
		/// pool (DropPool 0), which lists every mechanic that can drop there. A level number
		/// (special levels -3, -4, -2 included) is that level's own drop, the mechanic it
		/// unlocks (DropPool -1). Region -1 means any region; world 0 holds the starting items.
		/// </summary>
		public class ItemDropConfig
		{
			public int World;
			/// <summary>The row also holds in the worlds after World.</summary>
			public bool WorldAndAbove;
			public int Region;
			/// <summary>The row also holds in the regions after Region.</summary>
			public bool RegionAndAbove;
			public int Level;
			public Mechanic Mechanic;
			public ItemQuality ItemQuality;
			public int DropPool;

			public ItemDropConfig(int world, bool worldAndAbove, int region, bool regionAndAbove, int level, Mechanic mechanic, ItemQuality itemQuality, int dropPool)
			{
				World = world;
				WorldAndAbove = worldAndAbove;
				Region = region;
				RegionAndAbove = regionAndAbove;
				Level = level;
				Mechanic = mechanic;
				ItemQuality = itemQuality;
				DropPool = dropPool;
			}
		}

		public class LevelConfig
		{
			public int World;
			public int Region;
			public int Level;
			public int Laps;
			/// <summary>Between 0 and 1.</summary>
			public float Difficulty;
			public float TimeLimit;
			public string Title;
			/// <summary>x counts the level's place along its region's chain, from 0.</summary>
			public Vector2 MapPosition;
			/// <summary>The levels that follow; 999 ends the chain.</summary>
			public int[] NextLevels;

			public LevelConfig(int world, int region, int level, int laps, float difficulty, float timeLimit, string title, Vector2 mapPosition, int[] nextLevels)
			{
				World = world;
				Region = region;
				Level = level;
				Laps = laps;
				Difficulty = difficulty;
				TimeLimit = timeLimit;
				Title = title;
				MapPosition = mapPosition;
				NextLevels = nextLevels;
			}
		}

		public class MechanicConfig
		{
			public MechanicCategory Category;
			public Mechanic Mechanic;
			/// <summary>A seventieth of the range of Values: the gain of one upgrade point.</summary>
			public float UpgradeStep;
			/// <summary>The value at each of the 8 steps; -1 where the step has none.</summary>
			public float[] Values;

			public MechanicConfig(MechanicCategory category, Mechanic mechanic, float upgradeStep, float[] values)
			{
				Category = category;
				Mechanic = mechanic;
				UpgradeStep = upgradeStep;
				Values = values;
			}
		}

		public class PlayerLevelConfig
		{
			/// <summary>The XP at which Level is reached.</summary>
			public int XP;
			public int Level;
			public int CapabilityPoints;
			/// <summary>The ability the level unlocks, if any.</summary>
			public Mechanic? UnlockedAbility;

			public PlayerLevelConfig(int xp, int level, int capabilityPoints, Mechanic? unlockedAbility = null)
			{
				XP = xp;
				Level = level;
				CapabilityPoints = capabilityPoints;
				UnlockedAbility = unlockedAbility;
			}
		}

		public class ResourceConfig
		{
			public Resource Resource;
			/// <summary>The quality of an Item row, the mechanic of a Consumeable row.</summary>
			public ItemQuality? ItemQuality;
			public Mechanic? Mechanic;
			/// <summary>The worth of one unit, in gems.</summary>
			public float Value;
			/// <summary>What a new save game starts with.</summary>
			public int StartAmount;

			public ResourceConfig(Resource resource, ItemQuality? itemQuality, Mechanic? mechanic, float value, int startAmount)
			{
				Resource = resource;
				ItemQuality = itemQuality;
				Mechanic = mechanic;
				Value = value;
				StartAmount = startAmount;
			}
		}

		public class RewardConfig
		{
			public int World;
			public bool WorldAndAbove;
			public int Region;
			public bool RegionAndAbove;
			public int Level;
			public int Gems;
			public float GemChance;
			public int Shards;
			public int Items;
			public int Tokens;
			public int Chips;
			public int CapabilityPoints;
			public int Coins;
			public int XP;

			public RewardConfig(int world, bool worldAndAbove, int region, bool regionAndAbove, int level, int gems, float gemChance, int shards, int items, int tokens, int chips, int capabilityPoints, int coins, int xp)
			{
				World = world;
				WorldAndAbove = worldAndAbove;
				Region = region;
				RegionAndAbove = regionAndAbove;
				Level = level;
				Gems = gems;
				GemChance = gemChance;
				Shards = shards;
				Items = items;
				Tokens = tokens;
				Chips = chips;
				CapabilityPoints = capabilityPoints;
				Coins = coins;
				XP = xp;
			}
		}

		public class InAppPurchaseConfig
		{
			public InAppPurchase InAppPurchase;
			public float Price;
			/// <summary>The purchase's worth in gems.</summary>
			public int Gems;
			public string ProductId;

			public InAppPurchaseConfig(InAppPurchase inAppPurchase, float price, int gems, string productId)
			{
				InAppPurchase = inAppPurchase;
				Price = price;
				Gems = gems;
				ProductId = productId;
			}
		}

		public class ShopPackConfig
		{
			public Resource CostResource;
			public int Cost;
			public Resource Resource;
			public int Amount;

			public ShopPackConfig(Resource costResource, int cost, Resource resource, int amount)
			{
				CostResource = costResource;
				Cost = cost;
				Resource = resource;
				Amount = amount;
			}
		}

		public class RefreshingShopConfig
		{
			/// <summary>The slot, from 1; a slot with several configs rolls one of them.</summary>
			public int Slot;
			public ItemQuality ItemQuality;
			public float CoinSellMultiplier;
			/// <summary>The chance, 0 to 1, of this config among those of its slot.</summary>
			public float LikelyhoodOfAppearance;

			public RefreshingShopConfig(int slot, ItemQuality itemQuality, float coinSellMultiplier, float likelyhoodOfAppearance)
			{
				Slot = slot;
				ItemQuality = itemQuality;
				CoinSellMultiplier = coinSellMultiplier;
				LikelyhoodOfAppearance = likelyhoodOfAppearance;
			}
		}

		/// <summary>
		/// A starter pack: its item's quality, four resources with their shares of the pack's
		/// worth in gems, and its bonus.
		/// </summary>
		public class StarterPackConfig
		{
			public InAppPurchase InAppPurchase;
			public ItemQuality ItemQuality;
			public Resource Resource1;
			public float Share1;
			public Resource Resource2;
			public float Share2;
			public Resource Resource3;
			public float Share3;
			public Resource Resource4;
			public float Share4;
			public int Gems;
			public float Bonus;

			public StarterPackConfig(InAppPurchase inAppPurchase, ItemQuality itemQuality, Resource resource1, float share1, Resource resource2, float share2, Resource resource3, float share3, Resource resource4, float share4, int gems, float bonus)
			{
				InAppPurchase = inAppPurchase;
				ItemQuality = itemQuality;
				Resource1 = resource1;
				Share1 = share1;
				Resource2 = resource2;
				Share2 = share2;
				Resource3 = resource3;
				Share3 = share3;
				Resource4 = resource4;
				Share4 = share4;
				Gems = gems;
				Bonus = bonus;
			}
		}

		public class ShopChestConfig
		{
			public ShopChest ShopChest;
			public int Price;
			public ItemQuality Quality1;
			public float Chance1;
			public ItemQuality Quality2;
			public float Chance2;
			/// <summary>An extra item of this quality; null for none.</summary>
			public ItemQuality? ExtraQuality;
			public int ItemCount;

			public ShopChestConfig(ShopChest shopChest, int price, ItemQuality quality1, float chance1, ItemQuality quality2, float chance2, ItemQuality? extraQuality, int itemCount)
			{
				ShopChest = shopChest;
				Price = price;
				Quality1 = quality1;
				Chance1 = chance1;
				Quality2 = quality2;
				Chance2 = chance2;
				ExtraQuality = extraQuality;
				ItemCount = itemCount;
			}
		}

		public class ShopFreebieConfig
		{
			public ShopFreebie ShopFreebie;
			/// <summary>The seconds until the freebie comes back.</summary>
			public int Interval;
			/// <summary>Two resources, each given in an amount from Min to Max.</summary>
			public Resource Resource1;
			public int Min1;
			public int Max1;
			public Resource Resource2;
			public int Min2;
			public int Max2;

			public ShopFreebieConfig(ShopFreebie shopFreebie, int interval, Resource resource1, int min1, int max1, Resource resource2, int min2, int max2)
			{
				ShopFreebie = shopFreebie;
				Interval = interval;
				Resource1 = resource1;
				Min1 = min1;
				Max1 = max1;
				Resource2 = resource2;
				Min2 = min2;
				Max2 = max2;
			}
		}
	}
}
