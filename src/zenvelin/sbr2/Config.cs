/*
 * Holds the game's balance and store data as public static tables on one partial static class. The
 * field initializers run in the order they appear in this file when Config is first used. The
 * tables are tied together only by repeated key values. The leading integer columns of Levels,
 * ItemDrops and Rewards share triples such as 1, 1, -3. Mechanic values link Abilities, Bonuses,
 * PlayerLevels and Resources to the Mechanics dictionary, and InAppPurchase values link
 * StarterPackConfigs to InAppPurchases. No field is readonly, so every caller shares and can
 * replace the same instances, and VersionHash is the only member with logic.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace zenvelin.sbr2
{
	public static partial class Config
	{
		#region Level Events
		// EventType, List<EventRewardConfig>
		public static Dictionary<EventType, EventConfig> Events = new Dictionary<EventType, EventConfig>()
		{
			{
				EventType.Distance,
				new EventConfig(EventType.Distance, new List<EventRewardConfig>()
				{
					new EventRewardConfig(1, 1, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Gem, 200), new ResourceAmount(Resource.Coin, 0)))),
					new EventRewardConfig(2, 5, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Gem, 150), new ResourceAmount(Resource.Coin, 0)))),
					new EventRewardConfig(6, 10, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Gem, 100), new ResourceAmount(Resource.Coin, 0)))),
					new EventRewardConfig(11, 20, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Gem, 50), new ResourceAmount(Resource.Coin, 0)))),
					new EventRewardConfig(21, 30, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Gem, 10), new ResourceAmount(Resource.Coin, 0)))),
				})
			},

			{
				EventType.Damage,
				new EventConfig(EventType.Damage, new List<EventRewardConfig>()
				{
					new EventRewardConfig(1, 1, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Coin, 10000), new ResourceAmount(Resource.Gem, 10)))),
					new EventRewardConfig(2, 5, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Coin, 9600), new ResourceAmount(Resource.Gem, 2)))),
					new EventRewardConfig(6, 10, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Coin, 7100), new ResourceAmount(Resource.Coin, 0)))),
					new EventRewardConfig(11, 99999, new RewardBundle(null, null, new ResourceBundle(new ResourceAmount(Resource.Coin, 500), new ResourceAmount(Resource.Coin, 0)))),
				})
			},
		};
		#endregion

		#region Item Qualities
		/// <summary>
		/// The values fall from 160 for Common to 3 for Legendary and total 293, so Common alone is
		/// 160/293, about 55%, while Legendary is about 1% of the sum. Reading a quality with no
		/// entry through the indexer throws KeyNotFoundException, and TryGetValue is the
		/// non-throwing way to read it. Resources has one Item row for each of these same four
		/// qualities. In ItemDrops, Legendary rows start only once the first column reaches 3;
		/// every row before that uses Common, Rare or Epic.
		/// </summary>
		public static Dictionary<ItemQuality, int> ItemQualities = new Dictionary<ItemQuality, int>()
		{
			{ ItemQuality.Common, 160},
			{ ItemQuality.Rare, 100},
			{ ItemQuality.Epic, 30},
			{ ItemQuality.Legendary, 3},
		};
		#endregion

		#region Abilities
		/// <summary>
		/// Each row pairs a Mechanic with two integers, four floats and four ints, and every row's
		/// ints are 20, 20, 30, 40. The four floats repeat, value for value, the entries that are
		/// not -1 in the same mechanic's Mechanics array: JumpInAir reads -1, -1, 0.8, -1, 0.85,
		/// -1, 1, 1.1 there and 0.8, 0.85, 1.0, 1.1 here. The two copies are separate literals, so
		/// a balance change has to be made in both. The first integer is not always the array
		/// index: GravityImmunity sits at index 2 with 3, and GliderSpeedIncrease sits at index 3
		/// with 2.
		/// </summary>
		public static AbilityConfig[] Abilities = new AbilityConfig[]
		{
			new AbilityConfig(Mechanic.JumpInAir, 0, 1, new float[]{(float) 0.8, (float) 0.85, (float) 1.0, (float) 1.1}, new int[]{20, 20, 30, 40}),
			new AbilityConfig(Mechanic.BoosterExtraImpulseForce, 1, 1, new float[]{(float) 200.0, (float) 250.0, (float) 300.0, (float) 400.0}, new int[]{20, 20, 30, 40}),
			new AbilityConfig(Mechanic.GravityImmunity, 3, 1, new float[]{(float) 1.0, (float) 2.0, (float) 3.0, (float) 4.0}, new int[]{20, 20, 30, 40}),
			new AbilityConfig(Mechanic.GliderSpeedIncrease, 2, 1, new float[]{(float) 100.0, (float) 130.0, (float) 160.0, (float) 200.0}, new int[]{20, 20, 30, 40}),
			new AbilityConfig(Mechanic.RocketSlowMotion, 4, 1, new float[]{(float) 0.5, (float) 0.6, (float) 0.7, (float) 0.8}, new int[]{20, 20, 30, 40}),
			new AbilityConfig(Mechanic.TeleportSlowMotion, 5, 1, new float[]{(float) 0.5, (float) 0.6, (float) 0.7, (float) 0.8}, new int[]{20, 20, 30, 40}),
		};
		#endregion

		#region Bonuses
		/// <summary>
		/// Eleven Mechanic and int pairs: the first five carry 5 and the other six carry 1. Every
		/// mechanic named here has its own Mechanics entry, and all but JetpackRewardPlusPercentage
		/// are filed there under MechanicCategory.Bonus; that one is filed under Bike.
		/// BoosterDurationPlus and JetpackDurationPlus are Bonus-category in Mechanics but have no
		/// row here. Selecting bonuses by category and walking this array therefore give different
		/// sets. Each Bonus-category Mechanics array holds -1 in slots 0, 1, 3 and 5 and numbers
		/// only in slots 2, 4, 6 and 7.
		/// </summary>
		public static BonusConfig[] Bonuses = new BonusConfig[]
		{
			new BonusConfig(Mechanic.CoinsPlusPercentage, 5),
			new BonusConfig(Mechanic.XPPlusPercentage, 5),
			new BonusConfig(Mechanic.GemsPlusPercentage, 5),
			new BonusConfig(Mechanic.ShardsPlusPercentage, 5),
			new BonusConfig(Mechanic.TournamentChipsPlusPercentage, 5),
			new BonusConfig(Mechanic.JumpForcePlus, 1),
			new BonusConfig(Mechanic.BoosterRewardPlusPercentage, 1),
			new BonusConfig(Mechanic.JetpackRewardPlusPercentage, 1),
			new BonusConfig(Mechanic.TeleportDistancePlus, 1),
			new BonusConfig(Mechanic.MagnetRadiusPlus, 1),
			new BonusConfig(Mechanic.BikeMoveRotationPlus, 1),
		};
		#endregion

		// Item drop factors
		#region Item Drop Configs
		public static ItemDropConfig[] ItemDrops = new ItemDropConfig[]
		{
			new ItemDropConfig(0, false, 0, false, 0, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, -1),
			new ItemDropConfig(0, false, 0, false, 0, Mechanic.BikeMoveRotation, ItemQuality.Common, -1),
			new ItemDropConfig(0, false, 0, false, 0, Mechanic.BikeMaxVelocity, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 0, false, 1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, -1),
			new ItemDropConfig(1, false, 0, false, 2, Mechanic.Glider, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 0, false, 3, Mechanic.BikeMoveRotation, ItemQuality.Rare, -1),
			new ItemDropConfig(1, false, 0, false, 4, Mechanic.Jump, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 0, false, 5, Mechanic.BikeTorqueForce, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 0, false, 6, Mechanic.BikeMoveRotation, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 1, false, 1, Mechanic.GliderExtraForceX, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 1, false, 3, Mechanic.GliderExtraForceY, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 1, false, 5, Mechanic.Jump, ItemQuality.Rare, -1),
			new ItemDropConfig(1, false, 1, false, -2, Mechanic.Boost, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 1, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 2, false, 1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, -1),
			new ItemDropConfig(1, false, 2, false, 3, Mechanic.BoosterDuration, ItemQuality.Rare, -1),
			new ItemDropConfig(1, false, 2, false, 5, Mechanic.Boost, ItemQuality.Epic, -1),
			new ItemDropConfig(1, false, 2, false, -2, Mechanic.Gravity, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 2, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 3, false, 3, Mechanic.GliderExtraForceY, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 3, false, 5, Mechanic.Glider, ItemQuality.Rare, -1),
			new ItemDropConfig(1, false, 3, false, -2, Mechanic.Rocket, ItemQuality.Common, -1),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Common, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Epic, 0),
			new ItemDropConfig(1, false, 3, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, 2, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, -1),
			new ItemDropConfig(2, false, 1, false, 5, Mechanic.Rocket, ItemQuality.Rare, -1),
			new ItemDropConfig(2, false, 1, false, -2, Mechanic.Jetpack, ItemQuality.Common, -1),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BoosterDuration, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BoosterDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BoosterDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.Glider, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.Glider, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.Glider, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, 2, Mechanic.JetpackDuration, ItemQuality.Common, -1),
			new ItemDropConfig(2, false, 2, false, 4, Mechanic.Jetpack, ItemQuality.Rare, -1),
			new ItemDropConfig(2, false, 2, false, -2, Mechanic.TimeMachine, ItemQuality.Common, -1),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BoosterDuration, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BoosterDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BoosterDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Glider, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Glider, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Glider, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Rocket, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Rocket, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.Rocket, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 2, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, 3, Mechanic.JetpackDuration, ItemQuality.Rare, -1),
			new ItemDropConfig(2, false, 3, false, 5, Mechanic.TimeMachine, ItemQuality.Rare, -1),
			new ItemDropConfig(2, false, 3, false, -2, Mechanic.Teleport, ItemQuality.Common, -1),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Glider, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Glider, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Glider, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Rocket, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Rocket, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Rocket, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Jetpack, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Jetpack, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.Jetpack, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.JetpackDuration, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.JetpackDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.JetpackDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Common, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Rare, 0),
			new ItemDropConfig(2, false, 3, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, 4, Mechanic.TeleportDistance, ItemQuality.Common, -1),
			new ItemDropConfig(3, false, 1, false, -2, Mechanic.NoCrashHelmet, ItemQuality.Epic, -1),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Jump, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BoosterDuration, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BoosterDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BoosterDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BoosterDuration, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Glider, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Glider, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Glider, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Glider, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Rocket, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Rocket, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Rocket, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Rocket, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Jetpack, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Jetpack, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Jetpack, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.Jetpack, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.JetpackDuration, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.JetpackDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.JetpackDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.JetpackDuration, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.TimeMachine, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.TimeMachine, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.TimeMachine, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 1, false, -1, Mechanic.TimeMachine, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -2, Mechanic.Magnet, ItemQuality.Common, -1),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Jump, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BoosterDuration, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BoosterDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BoosterDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BoosterDuration, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Glider, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Glider, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Glider, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Glider, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Rocket, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Rocket, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Rocket, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Rocket, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Jetpack, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Jetpack, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Jetpack, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Jetpack, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.JetpackDuration, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.JetpackDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.JetpackDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.JetpackDuration, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.TimeMachine, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.TimeMachine, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.TimeMachine, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.TimeMachine, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Teleport, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Teleport, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Teleport, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.Teleport, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.TeleportDistance, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.TeleportDistance, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.TeleportDistance, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.TeleportDistance, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 2, false, -1, Mechanic.NoCrashHelmet, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, 4, Mechanic.Brake, ItemQuality.Epic, -1),
			new ItemDropConfig(3, false, 3, false, -2, Mechanic.Stop, ItemQuality.Common, -1),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Jump, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BoosterDuration, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Glider, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Glider, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Glider, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Glider, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Rocket, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Rocket, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Rocket, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Rocket, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Jetpack, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Jetpack, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Jetpack, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Jetpack, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.JetpackDuration, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.JetpackDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.JetpackDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.JetpackDuration, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.TimeMachine, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.TimeMachine, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.TimeMachine, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.TimeMachine, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Teleport, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Teleport, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Teleport, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Teleport, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.TeleportDistance, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.TeleportDistance, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.TeleportDistance, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.TeleportDistance, ItemQuality.Legendary, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.NoCrashHelmet, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Magnet, ItemQuality.Common, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Magnet, ItemQuality.Rare, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Magnet, ItemQuality.Epic, 0),
			new ItemDropConfig(3, false, 3, false, -1, Mechanic.Magnet, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMaxVelocity, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMaxMotorTorque, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeMoveRotation, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BikeTorqueForce, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Jump, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Jump, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Jump, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Jump, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BoosterDuration, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BoosterDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BoosterDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BoosterDuration, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.BoosterRewardForStuntsPlus, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Glider, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Glider, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Glider, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Glider, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.GliderExtraForceX, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.GliderExtraForceY, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Rocket, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Rocket, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Rocket, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Rocket, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Jetpack, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Jetpack, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Jetpack, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Jetpack, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.JetpackDuration, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.JetpackDuration, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.JetpackDuration, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.JetpackDuration, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.JetpackRewardPlusPercentage, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.TimeMachine, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.TimeMachine, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.TimeMachine, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.TimeMachine, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Teleport, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Teleport, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Teleport, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Teleport, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.TeleportDistance, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.TeleportDistance, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.TeleportDistance, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.TeleportDistance, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.NoCrashHelmet, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Magnet, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Magnet, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Magnet, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, -1, false, -1, Mechanic.Magnet, ItemQuality.Legendary, 0),
			new ItemDropConfig(4, false, 3, false, -2, Mechanic.Dash, ItemQuality.Common, -1),
			new ItemDropConfig(4, true, 3, false, -1, Mechanic.Dash, ItemQuality.Common, 0),
			new ItemDropConfig(4, true, 3, false, -1, Mechanic.Dash, ItemQuality.Rare, 0),
			new ItemDropConfig(4, true, 3, false, -1, Mechanic.Dash, ItemQuality.Epic, 0),
			new ItemDropConfig(4, true, 3, false, -1, Mechanic.Dash, ItemQuality.Legendary, 0),
			new ItemDropConfig(5, false, 3, false, -2, Mechanic.Eject, ItemQuality.Common, -1),
			new ItemDropConfig(5, true, 3, false, -1, Mechanic.Eject, ItemQuality.Common, 0),
			new ItemDropConfig(5, true, 3, false, -1, Mechanic.Eject, ItemQuality.Rare, 0),
			new ItemDropConfig(5, true, 3, false, -1, Mechanic.Eject, ItemQuality.Epic, 0),
			new ItemDropConfig(5, true, 3, false, -1, Mechanic.Eject, ItemQuality.Legendary, 0),
			new ItemDropConfig(6, false, 3, false, -2, Mechanic.Size, ItemQuality.Epic, -1),
			new ItemDropConfig(7, false, 3, false, -2, Mechanic.ForceField, ItemQuality.Epic, -1),
			new ItemDropConfig(8, false, 3, false, -2, Mechanic.FreezeImmunity, ItemQuality.Epic, -1),
			new ItemDropConfig(9, false, 3, false, -2, Mechanic.Bounce, ItemQuality.Common, -1),
			new ItemDropConfig(9, true, 3, false, -1, Mechanic.Bounce, ItemQuality.Common, 0),
			new ItemDropConfig(9, true, 3, false, -1, Mechanic.Bounce, ItemQuality.Rare, 0),
			new ItemDropConfig(9, true, 3, false, -1, Mechanic.Bounce, ItemQuality.Epic, 0),
			new ItemDropConfig(9, true, 3, false, -1, Mechanic.Bounce, ItemQuality.Legendary, 0),
			
		};
		#endregion

		/// <summary>
		/// Within each pair of leading integers the rows form a chain. The third column runs 1 to 6
		/// and then -3, -4, -2, and each row's int array names the third value of the next row. The
		/// value 999 appears in no row's third column and closes the chain. Vector2.x counts the
		/// position along the chain, 0 for the row with 1 up to 8 for the row with -2. The 1, 0
		/// chain stops after 6, and so does its Rewards counterpart. The chains with first column 4
		/// to 9 and second column 1 or 2 stop after -4. Only the first row passes 12f and a string;
		/// every other row passes 0f and null.
		/// </summary>
		public static LevelConfig[] Levels = new LevelConfig[]
		{
			new LevelConfig(1, 0, 1, 1, 0.025f, 12f, "asdf", new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(1, 0, 2, 1, 0.050f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(1, 0, 3, 1, 0.075f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(1, 0, 4, 1, 0.100f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(1, 0, 5, 1, 0.125f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(1, 0, 6, 1, 0.150f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(1, 1, 1, 1, 0.092f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(1, 1, 2, 1, 0.117f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(1, 1, 3, 1, 0.144f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(1, 1, 4, 1, 0.172f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(1, 1, 5, 1, 0.201f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(1, 1, 6, 1, 0.231f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(1, 1, -3, 1, 0.237f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(1, 1, -4, 1, 0.244f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(1, 1, -2, 1, 0.251f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(1, 2, 1, 1, 0.201f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(1, 2, 2, 1, 0.235f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(1, 2, 3, 1, 0.269f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(1, 2, 4, 1, 0.304f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(1, 2, 5, 1, 0.338f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(1, 2, 6, 1, 0.372f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(1, 2, -3, 1, 0.382f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(1, 2, -4, 1, 0.390f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(1, 2, -2, 1, 0.399f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(1, 3, 1, 1, 0.348f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(1, 3, 2, 1, 0.380f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(1, 3, 3, 1, 0.411f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(1, 3, 4, 1, 0.441f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(1, 3, 5, 1, 0.470f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(1, 3, 6, 1, 0.498f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(1, 3, -3, 1, 0.499f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(1, 3, -4, 1, 0.500f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(1, 3, -2, 1, 0.499f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(2, 1, 1, 1, 0.314f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(2, 1, 2, 1, 0.336f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(2, 1, 3, 1, 0.357f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(2, 1, 4, 1, 0.377f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(2, 1, 5, 1, 0.396f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(2, 1, 6, 1, 0.414f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(2, 1, -3, 1, 0.407f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(2, 1, -4, 1, 0.399f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(2, 1, -2, 1, 0.390f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(2, 2, 1, 1, 0.322f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(2, 2, 2, 1, 0.338f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(2, 2, 3, 1, 0.354f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(2, 2, 4, 1, 0.369f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(2, 2, 5, 1, 0.385f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(2, 2, 6, 1, 0.401f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(2, 2, -3, 1, 0.393f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(2, 2, -4, 1, 0.386f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(2, 2, -2, 1, 0.379f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(2, 3, 1, 1, 0.314f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(2, 3, 2, 1, 0.334f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(2, 3, 3, 1, 0.355f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(2, 3, 4, 1, 0.377f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(2, 3, 5, 1, 0.401f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(2, 3, 6, 1, 0.425f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(2, 3, -3, 1, 0.426f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(2, 3, -4, 1, 0.427f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(2, 3, -2, 1, 0.430f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(3, 1, 1, 1, 0.251f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(3, 1, 2, 1, 0.281f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(3, 1, 3, 1, 0.312f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(3, 1, 4, 1, 0.344f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(3, 1, 5, 1, 0.376f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(3, 1, 6, 1, 0.410f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(3, 1, -3, 1, 0.418f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(3, 1, -4, 1, 0.428f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(3, 1, -2, 1, 0.437f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(3, 2, 1, 1, 0.388f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(3, 2, 2, 1, 0.422f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(3, 2, 3, 1, 0.457f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(3, 2, 4, 1, 0.490f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(3, 2, 5, 1, 0.524f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(3, 2, 6, 1, 0.556f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(3, 2, -3, 1, 0.563f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(3, 2, -4, 1, 0.569f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(3, 2, -2, 1, 0.574f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(3, 3, 1, 1, 0.520f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(3, 3, 2, 1, 0.548f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(3, 3, 3, 1, 0.574f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(3, 3, 4, 1, 0.600f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(3, 3, 5, 1, 0.624f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(3, 3, 6, 1, 0.648f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(3, 3, -3, 1, 0.645f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(3, 3, -4, 1, 0.641f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(3, 3, -2, 1, 0.636f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),
			
			new LevelConfig(4, 1, 1, 1, 0.446f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(4, 1, 2, 1, 0.464f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(4, 1, 3, 1, 0.482f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(4, 1, 4, 1, 0.499f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(4, 1, 5, 1, 0.515f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(4, 1, 6, 1, 0.531f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(4, 1, -3, 1, 0.521f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(4, 1, -4, 1, 0.512f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(4, 2, 1, 1, 0.435f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(4, 2, 2, 1, 0.451f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(4, 2, 3, 1, 0.468f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(4, 2, 4, 1, 0.486f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(4, 2, 5, 1, 0.504f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(4, 2, 6, 1, 0.523f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(4, 2, -3, 1, 0.518f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(4, 2, -4, 1, 0.514f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(4, 3, 1, 1, 0.451f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(4, 3, 2, 1, 0.475f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(4, 3, 3, 1, 0.501f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(4, 3, 4, 1, 0.527f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(4, 3, 5, 1, 0.555f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(4, 3, 6, 1, 0.584f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(4, 3, -3, 1, 0.589f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(4, 3, -4, 1, 0.595f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(4, 3, -2, 1, 0.602f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(5, 1, 1, 1, 0.426f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(5, 1, 2, 1, 0.460f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(5, 1, 3, 1, 0.493f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(5, 1, 4, 1, 0.528f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(5, 1, 5, 1, 0.562f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(5, 1, 6, 1, 0.596f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(5, 1, -3, 1, 0.606f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(5, 1, -4, 1, 0.615f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(5, 2, 1, 1, 0.574f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(5, 2, 2, 1, 0.606f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(5, 2, 3, 1, 0.638f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(5, 2, 4, 1, 0.669f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(5, 2, 5, 1, 0.699f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(5, 2, 6, 1, 0.728f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(5, 2, -3, 1, 0.731f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(5, 2, -4, 1, 0.733f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(5, 3, 1, 1, 0.674f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(5, 3, 2, 1, 0.698f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(5, 3, 3, 1, 0.720f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(5, 3, 4, 1, 0.741f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(5, 3, 5, 1, 0.761f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(5, 3, 6, 1, 0.780f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(5, 3, -3, 1, 0.773f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(5, 3, -4, 1, 0.765f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(5, 3, -2, 1, 0.757f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(6, 1, 1, 1, 0.565f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(6, 1, 2, 1, 0.581f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(6, 1, 3, 1, 0.596f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(6, 1, 4, 1, 0.612f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(6, 1, 5, 1, 0.628f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(6, 1, 6, 1, 0.643f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(6, 1, -3, 1, 0.635f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(6, 1, -4, 1, 0.626f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(6, 2, 1, 1, 0.554f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(6, 2, 2, 1, 0.573f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(6, 2, 3, 1, 0.593f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(6, 2, 4, 1, 0.614f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(6, 2, 5, 1, 0.636f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(6, 2, 6, 1, 0.659f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(6, 2, -3, 1, 0.658f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(6, 2, -4, 1, 0.659f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(6, 3, 1, 1, 0.605f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(6, 3, 2, 1, 0.634f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(6, 3, 3, 1, 0.664f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(6, 3, 4, 1, 0.695f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(6, 3, 5, 1, 0.727f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(6, 3, 6, 1, 0.760f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(6, 3, -3, 1, 0.768f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(6, 3, -4, 1, 0.777f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(6, 3, -2, 1, 0.786f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(7, 1, 1, 1, 0.612f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(7, 1, 2, 1, 0.646f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(7, 1, 3, 1, 0.681f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(7, 1, 4, 1, 0.715f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(7, 1, 5, 1, 0.749f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(7, 1, 6, 1, 0.782f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(7, 1, -3, 1, 0.789f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(7, 1, -4, 1, 0.796f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(7, 2, 1, 1, 0.749f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(7, 2, 2, 1, 0.778f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(7, 2, 3, 1, 0.806f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(7, 2, 4, 1, 0.833f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(7, 2, 5, 1, 0.858f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(7, 2, 6, 1, 0.883f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(7, 2, -3, 1, 0.881f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(7, 2, -4, 1, 0.878f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(7, 3, 1, 1, 0.811f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(7, 3, 2, 1, 0.830f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(7, 3, 3, 1, 0.848f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(7, 3, 4, 1, 0.865f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(7, 3, 5, 1, 0.882f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(7, 3, 6, 1, 0.898f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(7, 3, -3, 1, 0.889f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(7, 3, -4, 1, 0.880f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(7, 3, -2, 1, 0.870f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(8, 1, 1, 1, 0.678f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(8, 1, 2, 1, 0.693f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(8, 1, 3, 1, 0.710f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(8, 1, 4, 1, 0.726f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(8, 1, 5, 1, 0.744f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(8, 1, 6, 1, 0.762f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(8, 1, -3, 1, 0.756f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(8, 1, -4, 1, 0.751f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(8, 2, 1, 1, 0.686f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(8, 2, 2, 1, 0.709f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(8, 2, 3, 1, 0.733f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(8, 2, 4, 1, 0.759f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(8, 2, 5, 1, 0.786f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(8, 2, 6, 1, 0.814f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(8, 2, -3, 1, 0.818f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(8, 2, -4, 1, 0.823f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(8, 3, 1, 1, 0.777f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(8, 3, 2, 1, 0.810f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(8, 3, 3, 1, 0.843f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(8, 3, 4, 1, 0.877f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(8, 3, 5, 1, 0.911f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(8, 3, 6, 1, 0.945f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(8, 3, -3, 1, 0.955f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(8, 3, -4, 1, 0.964f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(8, 3, -2, 1, 0.973f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(9, 1, 1, 1, 0.799f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(9, 1, 2, 1, 0.832f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(9, 1, 3, 1, 0.864f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(9, 1, 4, 1, 0.896f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(9, 1, 5, 1, 0.927f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(9, 1, 6, 1, 0.957f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(9, 1, -3, 1, 0.961f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(9, 1, -4, 1, 0.964f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(9, 2, 1, 1, 0.908f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(9, 2, 2, 1, 0.933f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(9, 2, 3, 1, 0.956f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(9, 2, 4, 1, 0.978f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(9, 2, 5, 1, 0.999f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(9, 2, 6, 1, 1.000f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(9, 2, -3, 1, 1.000f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(9, 2, -4, 1, 1.000f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { 999 }),

			new LevelConfig(9, 3, 1, 1, 0.932f, 0f, null, new Vector2(0.0f, 1.0f), new int[]{ 2 } ),
			new LevelConfig(9, 3, 2, 1, 0.948f, 0f, null, new Vector2(1.0f, 1.0f), new int[]{ 3 } ),
			new LevelConfig(9, 3, 3, 1, 0.964f, 0f, null, new Vector2(2.0f, 1.0f), new int[] { 4 }),
			new LevelConfig(9, 3, 4, 1, 0.980f, 0f, null, new Vector2(3.0f, 1.0f), new int[] { 5 }),
			new LevelConfig(9, 3, 5, 1, 0.995f, 0f, null, new Vector2(4.0f, 1.0f), new int[] { 6 }),
			new LevelConfig(9, 3, 6, 1, 1.000f, 0f, null, new Vector2(5.0f, 1.0f), new int[] { -3 }),
			new LevelConfig(9, 3, -3, 1, 1.000f, 0f, null, new Vector2(6.0f, 1.0f), new int[] { -4 }),
			new LevelConfig(9, 3, -4, 1, 0.993f, 0f, null, new Vector2(7.0f, 1.0f), new int[] { -2 }),
			new LevelConfig(9, 3, -2, 1, 0.985f, 0f, null, new Vector2(8.0f, 1.0f), new int[] { 999 }),
		};

		#region Mechanics
		/// <summary>
		/// The base mechanics have to exist before anything else happens <br />
		/// </summary>
		public static Dictionary<Mechanic, MechanicConfig> Mechanics = new Dictionary<Mechanic, MechanicConfig>()
		{
			{ Mechanic.SpeedRight, new MechanicConfig(MechanicCategory.Controls, Mechanic.SpeedRight, 0.0f, new float[]{ }) },		// Default bike speed right
			{ Mechanic.SpeedLeft, new MechanicConfig(MechanicCategory.Controls, Mechanic.SpeedLeft, 0.0f, new float[]{ } ) },			// Default bike speed left.
			{ Mechanic.TiltForward, new MechanicConfig(MechanicCategory.Controls, Mechanic.TiltForward, 0.0f, new float[]{ } ) },		// Default tilt forward
			{ Mechanic.TiltBackward, new MechanicConfig(MechanicCategory.Controls, Mechanic.TiltBackward, 0.0f, new float[]{ } ) },		// Default tilt backward

			{ Mechanic.CoinsPlusPercentage,					new MechanicConfig(MechanicCategory.Bonus, Mechanic.CoinsPlusPercentage, 1f, 				new float[]{-1, -1, 3, -1, 5, -1, 7, 11 })},
			{ Mechanic.XPPlusPercentage,					new MechanicConfig(MechanicCategory.Bonus, Mechanic.XPPlusPercentage, 1f, 					new float[]{-1, -1, 3, -1, 5, -1, 7, 11 })},
			{ Mechanic.GemsPlusPercentage,					new MechanicConfig(MechanicCategory.Bonus, Mechanic.GemsPlusPercentage, 1f, 				new float[]{-1, -1, 3, -1, 5, -1, 7, 11 })},
			{ Mechanic.ShardsPlusPercentage,					new MechanicConfig(MechanicCategory.Bonus, Mechanic.ShardsPlusPercentage, 1f, 				new float[]{-1, -1, 3, -1, 5, -1, 7, 11 })},
			{ Mechanic.TournamentChipsPlusPercentage,		new MechanicConfig(MechanicCategory.Bonus, Mechanic.TournamentChipsPlusPercentage, 1f, 		new float[]{-1, -1, 3, -1, 5, -1, 7, 11 })},

			{ Mechanic.Jump,								new MechanicConfig(MechanicCategory.Active, Mechanic.Jump, 5.714f,							new float[]{ (float) 800.00, (float)  857.143, (float)  914.286, (float)  971.429, (float) 1028.571, (float) 1085.714, (float) 1142.857, (float) 1200.00} ) },
			{ Mechanic.JumpForcePlus, 						new MechanicConfig(MechanicCategory.Bonus, Mechanic.JumpForcePlus, 0f, 						new float[]{-1, -1, 50, -1, 60, -1, 70, 100 })},
			{ Mechanic.JumpInAir,							new MechanicConfig(MechanicCategory.Ability, Mechanic.JumpInAir, 0f,					new float[]{-1, -1, 0.8f, -1, 0.85f, -1, 1f, 1.1f })},

			{ Mechanic.Boost,								new MechanicConfig(MechanicCategory.Active, Mechanic.Boost, 24.286f, 		new float[]{(float) 1800, (float) 2042.857, (float) 2285.714, (float) 2528.571, (float) 2771.429, (float) 3014.286, (float) 3257.143, (float) 3500})},
			{ Mechanic.BoosterFullAtStart,					new MechanicConfig(MechanicCategory.Consumeable, Mechanic.BoosterFullAtStart, 0f,	new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},
			{ Mechanic.BoosterRewardForStuntsPlus,			new MechanicConfig(MechanicCategory.Helmet, Mechanic.BoosterRewardForStuntsPlus, 0.011f, new float[]{ (float) 0.3, (float)  0.4, (float)  0.5, (float)  0.6, (float)  0.7, (float)  0.8, (float)  0.9, (float) 1}) },	// bonus for booster fly reward (per degree)
			{ Mechanic.BoosterRewardPlusPercentage,			new MechanicConfig(MechanicCategory.Bonus, Mechanic.BoosterRewardPlusPercentage, 0f,			new float[]{-1, -1, 5, -1, 7, -1, 10, 20 })},
			{ Mechanic.BoosterDuration,						new MechanicConfig(MechanicCategory.Suit, Mechanic.BoosterDuration, 0.036f,		new float[]{ (float)2.813, (float)   3.125, (float)  3.438, (float)   3.75, (float)  4.063, (float)  4.375, (float)  4.688, (float) 5f }) },
			{ Mechanic.BoosterDurationPlus,					new MechanicConfig(MechanicCategory.Bonus, Mechanic.BoosterDurationPlus, 0f,					new float[]{-1, -1, 0.3f, -1, 0.4f, -1, 0.5f, 1f })},
			{ Mechanic.BoosterExtraImpulseForce,			new MechanicConfig(MechanicCategory.Ability, Mechanic.BoosterExtraImpulseForce, 0f,			new float[]{-1, -1, 200, -1, 250, -1, 300, 400}) },
			
			
			{ Mechanic.Gravity,								new MechanicConfig(MechanicCategory.Active, Mechanic.Gravity, 0f,				new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1})},
			{ Mechanic.GravityImmunity,						new MechanicConfig(MechanicCategory.Ability, Mechanic.GravityImmunity, 0f,					new float[]{-1, -1, 1, -1, 2, -1, 3, 4 })},

			{ Mechanic.Glider,								new MechanicConfig(MechanicCategory.Active, Mechanic.Glider, 0.014f, 			new float[]{ (float) 0, (float)  0.143, (float)  0.286, (float)  0.429, (float)  0.571, (float)  0.714, (float)  0.857, (float) 1 })},
			{ Mechanic.GliderForceX, 						new MechanicConfig(MechanicCategory.Undefined, Mechanic.GliderForceX, 7.143f,		new float[]{ (float) 700.0, (float)  771.429, (float)  842.857, (float)  914.286, (float)  985.714, (float) 1057.143, (float) 1128.571, (float) 1200.0}) },		// how much forward force are we getting when gliding? (while going up)
			{ Mechanic.GliderForceY, 						new MechanicConfig(MechanicCategory.Undefined, Mechanic.GliderForceY, 2.143f, 			new float[]{ (float)1800, (float)  1821.429, (float)  1842.857, (float)  1864.286, (float)  1885.714, (float)  1907.143, (float)  1928.571, (float)1950}) },		// how much vertical force for gliding?
			{ Mechanic.GliderExtraForceX, 					new MechanicConfig(MechanicCategory.Suit, Mechanic.GliderExtraForceX, 2.429f,			new float[]{ (float)  51.25, (float) 72.5, (float) 93.75, (float) 115.0, (float) 136.25, (float) 157.5, (float) 178.75, (float) 200.0}) },	// how much extra forward force are we getting when gliding? (added on top of the above)
			{ Mechanic.GliderExtraForceY, 					new MechanicConfig(MechanicCategory.Bike, Mechanic.GliderExtraForceY, 1.214f,			new float[]{ (float)  25.625, (float) 36.25, (float) 46.875, (float) 57.5, (float) 68.125, (float) 78.75, (float) 89.375, (float) 100.0}) },	// how much extra vertical force for gliding? (added on top of the above)
			{ Mechanic.GliderSpeedIncrease,					new MechanicConfig(MechanicCategory.Ability, Mechanic.GliderSpeedIncrease, 0f,				new float[]{ -1, -1, 100, -1, 130, -1, 160, 200}) },

			{ Mechanic.Rocket,								new MechanicConfig(MechanicCategory.Active, Mechanic.Rocket, 0f,					new float[]{2, 3, 4, 5, 6, 7, 8, 9})},
			{ Mechanic.RocketsFullAtStart,					new MechanicConfig(MechanicCategory.Consumeable, Mechanic.RocketsFullAtStart, 0f,	new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},
			{ Mechanic.RocketSlowMotion,					new MechanicConfig(MechanicCategory.Ability, Mechanic.RocketSlowMotion, 0f,					new float[]{-1, -1, 0.5f, -1, 0.6f, -1, 0.7f, 0.8f })},

			{ Mechanic.Jetpack,								new MechanicConfig(MechanicCategory.Active, Mechanic.Jetpack, 2.857f,				new float[]{ (float) 900, (float)  928.571, (float)  957.143, (float)  985.714, (float) 1014.286, (float) 1042.857, (float) 1071.429, (float) 1100}) },			// force for the jetpack
			{ Mechanic.JetpackDuration,						new MechanicConfig(MechanicCategory.Suit, Mechanic.JetpackDuration, 0.086f,			new float[]{ (float)  6.75, (float) 7.50, (float) 8.25, (float) 9, (float) 9.75, (float) 10.5, (float) 11.25, (float) 12})},													// how many seconds is the jetpack running at most
			{ Mechanic.JetpackFullAtStart,					new MechanicConfig(MechanicCategory.Consumeable, Mechanic.JetpackFullAtStart, 0f,	new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},
			{ Mechanic.JetpackDurationPlus,					new MechanicConfig(MechanicCategory.Bonus, Mechanic.JetpackDurationPlus, 0f,					new float[]{-1, -1, 1, -1, 1.5f, -1, 2, 3 })},
			{ Mechanic.JetpackRewardPlusPercentage,			new MechanicConfig(MechanicCategory.Bike, Mechanic.JetpackRewardPlusPercentage, 0.214f,
																																						 new float[]{ (float) 6.875, (float)  8.75, (float)  10.625, (float)  12.5, (float)  14.375, (float)  16.25, (float)  18.125, (float) 20})},
			
			{ Mechanic.Teleport,							new MechanicConfig(MechanicCategory.Active, Mechanic.Teleport, 0.1f,					new float[]{-1, -1, 1, 1, 2, 3, 4, 5.429f})},
			{ Mechanic.TeleportDistance,					new MechanicConfig(MechanicCategory.Helmet, Mechanic.TeleportDistance, 0.043f,		new float[]{ (float)  7.375, (float) 7.75, (float) 8.125, (float) 8.5, (float) 8.875, (float) 9.25, (float) 9.625, (float) 10})},
			{ Mechanic.TeleportDistancePlus,				new MechanicConfig(MechanicCategory.Bonus, Mechanic.TeleportDistancePlus, 0.1f,		new float[]{ -1, -1, 0.5f, -1, 0.6f, -1, 0.7f, 1f }) },
			{ Mechanic.TeleportSlowMotion,					new MechanicConfig(MechanicCategory.Ability, Mechanic.TeleportSlowMotion, 0f,				new float[]{-1, -1, 0.5f, -1, 0.6f, -1, 0.7f, 0.8f })},
			{ Mechanic.TeleportFullAtStart,					new MechanicConfig(MechanicCategory.Consumeable, Mechanic.TeleportFullAtStart, 0f,			new float[]{-1,    -1,     -1,     -1,     -1,     -1,     -1,     -1 })},

			{ Mechanic.TimeMachine,							new MechanicConfig(MechanicCategory.Active, Mechanic.TimeMachine, 0.029f,					new float[]{ (float) 6, (float)  6.286, (float)  6.571, (float)  6.857, (float)  7.143, (float)  7.429, (float)  7.714, (float) 8})},							// length of the slow down

			{ Mechanic.Brake,								new MechanicConfig(MechanicCategory.Bike, Mechanic.Brake, 0f,								new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},
			{ Mechanic.ForceField,							new MechanicConfig(MechanicCategory.Active, Mechanic.ForceField, 0f,						new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},
			{ Mechanic.Size,								new MechanicConfig(MechanicCategory.Active, Mechanic.Size, 0f,						new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},
			{ Mechanic.Dash,								new MechanicConfig(MechanicCategory.Active, Mechanic.Dash, 10f,						new float[]{ (float) 1500, (float) 1600, (float) 1700, (float) 1800, (float) 1900, (float) 2000, (float) 2100, (float) 2200}) },
			{ Mechanic.Stop,								new MechanicConfig(MechanicCategory.Active, Mechanic.Stop, 0f,								new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},
			{ Mechanic.Bounce,								new MechanicConfig(MechanicCategory.Active, Mechanic.Bounce, 0.029f,					new float[]{	8f,
																																							8.286f,
																																							8.571f,
																																							8.857f,
																																							9.143f,
																																							9.429f,
																																							9.714f,
																																							10f }) },
			{ Mechanic.Eject,								new MechanicConfig(MechanicCategory.Active, Mechanic.Eject, 11.429f,						new float[]{ (float) 800, (float)  914.286, (float) 1028.571, (float) 1142.857, (float) 1257.143, (float) 1371.429, (float) 1485.714, (float) 1600})},						// force upwards of the eject e.g. throw player off the bike
			{ Mechanic.NoCrashHelmet,						new MechanicConfig(MechanicCategory.Helmet, Mechanic.NoCrashHelmet, 0f,						new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},

			{ Mechanic.Magnet,								new MechanicConfig(MechanicCategory.Bike, Mechanic.Magnet, 0.017f,					new float[]{ (float) 2.31, (float)  2.48, (float)  2.65, (float)  2.82, (float)  2.99, (float)  3.16, (float)  3.33, (float) 3.5}) },		// radius in which bonus items are being collected
			{ Mechanic.MagnetRadiusPlus,					new MechanicConfig(MechanicCategory.Bonus, Mechanic.MagnetRadiusPlus, 0f,					new float[]{-1, -1, 0.5f, -1, 0.6f, -1, 0.7f, 1f })},

			{ Mechanic.Freeze,								new MechanicConfig(MechanicCategory.Undefined, Mechanic.Freeze, 0f,							new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},						// freezes the player
			{ Mechanic.FreezeImmunity,						new MechanicConfig(MechanicCategory.Suit, Mechanic.FreezeImmunity, 0f,						new float[]{-1,		-1,			-1,			-1,			-1,			-1,			-1,			-1 })},						// prevents getting frozen

			{ Mechanic.BikeMaxVelocity,						new MechanicConfig(MechanicCategory.Helmet, Mechanic.BikeMaxVelocity, 0.076f,			new float[]{ (float) 33.363, (float)  34.025, (float)  34.688, (float)  35.350, (float)  36.013, (float)  36.675, (float) 37.338, (float) 38}) },				// max velocity
			{ Mechanic.BikeMaxMotorTorque,					new MechanicConfig(MechanicCategory.Bike, Mechanic.BikeMaxMotorTorque, 8.857f,			new float[]{ (float) 657.5, (float) 735, (float) 812.5, (float) 890, (float) 967.5, (float) 1045, (float) 1122.5, (float) 1200}) },					// force for normal movement
			{ Mechanic.BikeMoveRotation,					new MechanicConfig(MechanicCategory.Suit, Mechanic.BikeMoveRotation, 0.714f,			new float[]{ (float) 56.25, (float) 62.5, (float) 68.75, (float) 75, (float) 81.25, (float) 87.5, (float) 93.75, (float) 100}) },						// how fast does the player rotate in the air (with force)
			{ Mechanic.BikeMoveRotationPlus,				new MechanicConfig(MechanicCategory.Bonus, Mechanic.BikeMoveRotationPlus, 0f,								new float[]{-1, -1, 5, -1, 6, -1, 7, 10 })},
			{ Mechanic.BikeTorqueForce,						new MechanicConfig(MechanicCategory.Helmet, Mechanic.BikeTorqueForce, 5.714f,		new float[]{ (float) 1150, (float) 1200, (float) 1250, (float) 1300, (float) 1350, (float) 1400, (float) 1450, (float) 1500}) },					// force for rotating on the spot
		};
		#endregion

		#region Player Level Configs
		/// <summary>
		/// Sixty-six rows whose second column climbs by one from 2 to 67, alongside a first column
		/// that rises from 8268 to 17903179. From the 28-to-29 step onward, the gap between
		/// consecutive first values grows by exactly 13500: 2256679 - 2108179 = 148500, then
		/// 162000, then 175500, and so on up to 661500 between 66 and 67. Only the row with 2
		/// passes 20 as its third argument; all later rows pass 10. The first six rows add a
		/// Mechanic, in the same order as the Abilities array, and the later rows omit it.
		/// </summary>
		public static PlayerLevelConfig[] PlayerLevels = new PlayerLevelConfig[]
		{
			new PlayerLevelConfig(  8268, 2,	20, Mechanic.JumpInAir),				
			new PlayerLevelConfig( 30582, 3,	10, Mechanic.BoosterExtraImpulseForce),		
			new PlayerLevelConfig( 66477, 4,	10, Mechanic.GravityImmunity),		
			new PlayerLevelConfig(115893, 5,	10, Mechanic.GliderSpeedIncrease),		
			new PlayerLevelConfig(173393, 6,	10, Mechanic.RocketSlowMotion),		
			new PlayerLevelConfig(235393, 7,	10, Mechanic.TeleportSlowMotion),		
			new PlayerLevelConfig(301893, 8,	10),		
			new PlayerLevelConfig(372893, 9,	10),
			new PlayerLevelConfig(448393, 10,	10),
			new PlayerLevelConfig(528316, 11,	10),
			new PlayerLevelConfig(601887, 12,	10),
			new PlayerLevelConfig(677390, 13,	10),
			new PlayerLevelConfig(764641, 14,	10),
			new PlayerLevelConfig(844252, 15,	10),
			new PlayerLevelConfig(925795, 16,	10),
			new PlayerLevelConfig(1019841, 17,	10),
			new PlayerLevelConfig(1105492, 18,	10),
			new PlayerLevelConfig(1193075, 19,	10),
			new PlayerLevelConfig(1293917, 20,	10),
			new PlayerLevelConfig(1385609, 21,	10),
			new PlayerLevelConfig(1479234, 22,	10),
			new PlayerLevelConfig(1586872, 23,	10),
			new PlayerLevelConfig(1684604, 24,	10),
			new PlayerLevelConfig(1784269, 25,	10),
			new PlayerLevelConfig(1898702, 26,	10),
			new PlayerLevelConfig(2002474, 27,	10),
			new PlayerLevelConfig(2108179, 28,	10),
			new PlayerLevelConfig(2256679, 29,	10),
			new PlayerLevelConfig(2418679, 30,	10),
			new PlayerLevelConfig(2594179, 31,	10),
			new PlayerLevelConfig(2783179, 32,	10),
			new PlayerLevelConfig(2985679, 33,	10),
			new PlayerLevelConfig(3201679, 34,	10),
			new PlayerLevelConfig(3431179, 35,	10),
			new PlayerLevelConfig(3674179, 36,	10),
			new PlayerLevelConfig(3930679, 37,	10),
			new PlayerLevelConfig(4200679, 38,	10),
			new PlayerLevelConfig(4484179, 39,	10),
			new PlayerLevelConfig(4781179, 40,	10),
			new PlayerLevelConfig(5091679, 41,	10),
			new PlayerLevelConfig(5415679, 42,	10),
			new PlayerLevelConfig(5753179, 43,	10),
			new PlayerLevelConfig(6104179, 44,	10),
			new PlayerLevelConfig(6468679, 45,	10),
			new PlayerLevelConfig(6846679, 46,	10),
			new PlayerLevelConfig(7238179, 47,	10),
			new PlayerLevelConfig(7643179, 48,	10),
			new PlayerLevelConfig(8061679, 49,	10),
			new PlayerLevelConfig(8493679, 50,	10),
			new PlayerLevelConfig(8939179, 51,	10),
			new PlayerLevelConfig(9398179, 52,	10),
			new PlayerLevelConfig(9870679, 53,	10),
			new PlayerLevelConfig(10356679, 54,	10),
			new PlayerLevelConfig(10856179, 55,	10),
			new PlayerLevelConfig(11369179, 56,	10),
			new PlayerLevelConfig(11895679, 57,	10),
			new PlayerLevelConfig(12435679, 58,	10),
			new PlayerLevelConfig(12989179, 59,	10),
			new PlayerLevelConfig(13556179, 60,	10),
			new PlayerLevelConfig(14136679, 61,	10),
			new PlayerLevelConfig(14730679, 62,	10),
			new PlayerLevelConfig(15338179, 63,	10),
			new PlayerLevelConfig(15959179, 64,	10),
			new PlayerLevelConfig(16593679, 65,	10),
			new PlayerLevelConfig(17241679, 66,	10),
			new PlayerLevelConfig(17903179, 67,	10),
		};
		#endregion

		/// <summary>
		/// Each resource appears once, except Item and Consumeable. Item appears four times, split
		/// by ItemQuality, and Consumeable appears four times, split by Mechanic. Telling those
		/// rows apart needs the second or third argument as well as the Resource. Each of the four
		/// consumeable mechanics has a Consumeable-category Mechanics entry whose array is all -1.
		/// The fourth argument is 1f for Gem, 20f for Key and -1f for Chip, the only negative one.
		/// Among the Item rows, Legendary's 1000 is ten times Epic's 100, and Rare's 30 is 1.6
		/// times Common's 18.75. The last argument is 0 except for Gem at 100, Coin at 1500 and Key
		/// at 99999.
		/// </summary>
		public static ResourceConfig[] Resources = new ResourceConfig[]
		{
			new ResourceConfig(Resource.Gem, null, null, 1f, 100),
			new ResourceConfig(Resource.XP, null, null, 0.001f, 0),
			new ResourceConfig(Resource.Coin, null, null, 0.002f, 1500),
			new ResourceConfig(Resource.Key, null, null, 20f, 99999),
			new ResourceConfig(Resource.Shard, null, null, 0.1f, 0),
			new ResourceConfig(Resource.Token, null, null, 5f, 0),
			new ResourceConfig(Resource.Chip, null, null, -1f, 0)	,
			new ResourceConfig(Resource.CapabilityPoint, null, null, 4f, 0),
			new ResourceConfig(Resource.Time, null, null, 3f, 0),

			new ResourceConfig(Resource.Item, ItemQuality.Common, null, 18.75f, 0),
			new ResourceConfig(Resource.Item, ItemQuality.Rare, null, 30f, 0),
			new ResourceConfig(Resource.Item, ItemQuality.Epic, null, 100f, 0),
			new ResourceConfig(Resource.Item, ItemQuality.Legendary, null, 1000f, 0),

			new ResourceConfig(Resource.Consumeable, null, Mechanic.BoosterFullAtStart, 5f, 0),
			new ResourceConfig(Resource.Consumeable, null, Mechanic.RocketsFullAtStart, 5f, 0),
			new ResourceConfig(Resource.Consumeable, null, Mechanic.JetpackFullAtStart, 5f, 0),
			new ResourceConfig(Resource.Consumeable, null, Mechanic.TeleportFullAtStart, 5f, 0),
		};
		/// <summary>
		/// A plain static int rather than a const, so a value assigned at runtime is seen by every
		/// later read; it starts at 2.
		/// </summary>
		public static int ShardRewardVariance = 2;

		/// <summary>
		/// Holds the same number, 1500, as the last argument of the Coin row in Resources and the
		/// first coin bound in ShopFreebies. These are independent literals, so changing one leaves
		/// the others unchanged.
		/// </summary>
		public static float CoinScaleBaseValue = 1500f;
		/// <summary>
		/// 0.1f is stored as the nearest float, which lies slightly above one tenth. Products taken
		/// with it can therefore miss whole numbers by a tiny margin and may need rounding before
		/// they are compared or truncated to integers.
		/// </summary>
		public static float NoKeyRewardMultiplier = 0.1f;

		/// <summary>
		/// The amount of gems the player gets for seeing a video ad.
		/// <br />
		/// Default value: 11.
		/// </summary>
		public static int GemsPerVideo = 11;

		/// <summary>
		/// The amount of keys the player gets for seeing a video ad.
		/// <br />
		/// Default value: 1.
		/// </summary>
		public static int KeysPerVideo = 1;

		/// <summary>
		/// The time between two video ad plays to get free keys.
		/// <br />
		/// Unit: minutes.
		/// <br />
		/// Default value: 10.
		/// </summary>
		public static int VideoEveryNthMinute = 10;

		/// <summary>
		/// Default value: 9 (steps)
		/// </summary>
		public static int MaxDifficulty = 9;

		/// <summary>
		/// Holds 3, the largest second-column value in Levels and the largest non-negative
		/// third-column value in Rewards and ItemDrops. Those columns also use 0, but only together
		/// with a first column of 1. A loop from 1 to MaxRegion therefore covers every group except
		/// the 1, 0 rows.
		/// </summary>
		public static int MaxRegion = 3;

		/// <summary>
		/// Used to decide when to do interstitial ads.
		/// <br />
		/// Default value: 6
		/// </summary>
		public static int VideoEveryNthRace = 6;

		/// <summary>
		/// The rows use the same leading key triples as Levels, including the -3, -4 and -2 rows,
		/// and they end early in the same groups. Both bool arguments are false in every row. The
		/// sixth and seventh arguments are either 0 and 0f, or a count from 2 to 5 paired with 1f.
		/// Each -3 row has 0 as its eighth argument, and its thirteenth is exactly ten times the
		/// thirteenth of level 5 in the same group. For example, 482 at 1, 1, 5 gives 4820 at 1, 1,
		/// -3. Every -4 row has 0 as its thirteenth argument. The last column never falls, going
		/// from 300 to 13500.
		/// </summary>
		public static RewardConfig[] Rewards = new RewardConfig[]
		{
			new RewardConfig(1, false, 0, false, 1, 0, 0f, 0, 1, 0, 0, 0, 210, 300),
			new RewardConfig(1, false, 0, false, 2, 0, 0f, 0, 1, 0, 0, 0, 259, 635),
			new RewardConfig(1, false, 0, false, 3, 5, 1f, 0, 1, 0, 0, 0, 284, 803),
			new RewardConfig(1, false, 0, false, 4, 0, 0f, 0, 1, 0, 0, 0, 309, 971),
			new RewardConfig(1, false, 0, false, 5, 0, 0f, 0, 1, 0, 0, 0, 334, 1138),
			new RewardConfig(1, false, 0, false, 6, 0, 0f, 0, 1, 0, 0, 0, 358, 1306),

			new RewardConfig(1, false, 1, false, 1, 0, 0f, 5, 1, 0, 0, 0, 383, 1474),
			new RewardConfig(1, false, 1, false, 2, 0, 0f, 5, 2, 0, 0, 0, 408, 1641),
			new RewardConfig(1, false, 1, false, 3, 0, 0f, 5, 1, 0, 0, 0, 432, 1809),
			new RewardConfig(1, false, 1, false, 4, 0, 0f, 5, 2, 0, 0, 0, 457, 1976),
			new RewardConfig(1, false, 1, false, 5, 0, 0f, 6, 1, 0, 0, 0, 482, 2144),
			new RewardConfig(1, false, 1, false, 6, 4, 1f, 6, 1, 0, 0, 0, 506, 2312),

			new RewardConfig(1, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 4820, 2479),
			new RewardConfig(1, false, 1, false, -4, 0, 0f, 60, 0, 0, 0, 0, 0, 2647),
			new RewardConfig(1, false, 1, false, -2, 0, 0f, 7, 1, 0, 0, 0, 581, 2815),

			new RewardConfig(1, false, 2, false, 1, 5, 1f, 7, 1, 0, 0, 0, 605, 2982),
			new RewardConfig(1, false, 2, false, 2, 0, 0f, 8, 2, 0, 0, 0, 630, 3150),
			new RewardConfig(1, false, 2, false, 3, 0, 0f, 8, 1, 0, 0, 0, 655, 3318),
			new RewardConfig(1, false, 2, false, 4, 0, 0f, 8, 1, 0, 0, 0, 679, 3485),
			new RewardConfig(1, false, 2, false, 5, 0, 0f, 8, 1, 0, 0, 0, 704, 3653),
			new RewardConfig(1, false, 2, false, 6, 3, 1f, 9, 1, 0, 0, 0, 729, 3821),

			new RewardConfig(1, false, 2, false, -3, 0, 0f, 0, 0, 0, 0, 0, 7040, 3988),
			new RewardConfig(1, false, 2, false, -4, 0, 0f, 80, 0, 0, 0, 0, 0, 4156),
			new RewardConfig(1, false, 2, false, -2, 0, 0f, 10, 1, 0, 0, 0, 803, 4324),

			new RewardConfig(1, false, 3, false, 1, 0, 0f, 10, 1, 0, 0, 0, 828, 4491),
			new RewardConfig(1, false, 3, false, 2, 0, 0f, 10, 1, 0, 0, 0, 852, 4659),
			new RewardConfig(1, false, 3, false, 3, 0, 0f, 10, 2, 0, 0, 0, 877, 4826),
			new RewardConfig(1, false, 3, false, 4, 0, 0f, 11, 1, 0, 0, 0, 902, 4994),
			new RewardConfig(1, false, 3, false, 5, 0, 0f, 11, 1, 0, 0, 0, 926, 5162),
			new RewardConfig(1, false, 3, false, 6, 0, 0f, 11, 1, 0, 0, 0, 951, 5329),

			new RewardConfig(1, false, 3, false, -3, 0, 0f, 0, 0, 0, 0, 0, 9260, 5497),
			new RewardConfig(1, false, 3, false, -4, 0, 0f, 110, 0, 0, 0, 0, 0, 5665),
			new RewardConfig(1, false, 3, false, -2, 0, 0f, 12, 1, 0, 0, 0, 1025, 5832),

			new RewardConfig(2, false, 1, false, 1, 0, 0f, 13, 1, 0, 0, 0, 1050, 6000),
			new RewardConfig(2, false, 1, false, 2, 0, 0f, 13, 1, 0, 0, 0, 1089, 6111),
			new RewardConfig(2, false, 1, false, 3, 0, 0f, 13, 1, 0, 0, 0, 1108, 6167),
			new RewardConfig(2, false, 1, false, 4, 0, 0f, 13, 2, 0, 0, 0, 1128, 6222),
			new RewardConfig(2, false, 1, false, 5, 2, 1f, 14, 1, 0, 0, 0, 1147, 6278),
			new RewardConfig(2, false, 1, false, 6, 0, 0f, 14, 1, 0, 0, 0, 1167, 6333),

			new RewardConfig(2, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 11470, 6389),
			new RewardConfig(2, false, 1, false, -4, 0, 0f, 140, 0, 0, 0, 0, 0, 6444),
			new RewardConfig(2, false, 1, false, -2, 0, 0f, 15, 1, 0, 0, 0, 1225, 6500),

			new RewardConfig(2, false, 2, false, 1, 0, 0f, 15, 1, 0, 0, 0, 1244, 6556),
			new RewardConfig(2, false, 2, false, 2, 0, 0f, 15, 2, 0, 0, 0, 1264, 6611),
			new RewardConfig(2, false, 2, false, 3, 5, 1f, 15, 1, 0, 0, 0, 1283, 6667),
			new RewardConfig(2, false, 2, false, 4, 0, 0f, 16, 2, 0, 0, 0, 1303, 6722),
			new RewardConfig(2, false, 2, false, 5, 2, 1f, 16, 1, 0, 0, 0, 1322, 6778),
			new RewardConfig(2, false, 2, false, 6, 0, 0f, 16, 1, 0, 0, 0, 1342, 6833),

			new RewardConfig(2, false, 2, false, -3, 0, 0f, 0, 0, 0, 0, 0, 13220, 6889),
			new RewardConfig(2, false, 2, false, -4, 0, 0f, 160, 0, 0, 0, 0, 0, 6944),
			new RewardConfig(2, false, 2, false, -2, 0, 0f, 17, 1, 0, 0, 0, 1400, 7000),

			new RewardConfig(2, false, 3, false, 1, 0, 0f, 17, 2, 0, 0, 0, 1419, 7056),
			new RewardConfig(2, false, 3, false, 2, 0, 0f, 17, 1, 0, 0, 0, 1439, 7111),
			new RewardConfig(2, false, 3, false, 3, 0, 0f, 17, 1, 0, 0, 0, 1458, 7167),
			new RewardConfig(2, false, 3, false, 4, 0, 0f, 18, 1, 0, 0, 0, 1478, 7222),
			new RewardConfig(2, false, 3, false, 5, 3, 1f, 18, 1, 0, 0, 0, 1497, 7278),
			new RewardConfig(2, false, 3, false, 6, 0, 0f, 18, 1, 0, 0, 0, 1517, 7333),

			new RewardConfig(2, false, 3, false, -3, 0, 0f, 0, 0, 0, 0, 0, 14970, 7389),
			new RewardConfig(2, false, 3, false, -4, 0, 0f, 180, 0, 0, 0, 0, 0, 7444),
			new RewardConfig(2, false, 3, false, -2, 0, 0f, 19, 1, 0, 0, 0, 1575, 7500),

			new RewardConfig(3, false, 1, false, 1, 0, 0f, 19, 1, 0, 0, 0, 1594, 7556),
			new RewardConfig(3, false, 1, false, 2, 0, 0f, 19, 2, 0, 0, 0, 1614, 7611),
			new RewardConfig(3, false, 1, false, 3, 0, 0f, 19, 1, 0, 0, 0, 1633, 7667),
			new RewardConfig(3, false, 1, false, 4, 0, 0f, 20, 1, 0, 0, 0, 1653, 7722),
			new RewardConfig(3, false, 1, false, 5, 0, 0f, 20, 1, 0, 0, 0, 1672, 7778),
			new RewardConfig(3, false, 1, false, 6, 4, 1f, 20, 1, 0, 0, 0, 1692, 7833),

			new RewardConfig(3, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 16720, 7889),
			new RewardConfig(3, false, 1, false, -4, 0, 0f, 200, 0, 0, 0, 0, 0, 7944),
			new RewardConfig(3, false, 1, false, -2, 0, 0f, 21, 1, 0, 0, 0, 1750, 8000),

			new RewardConfig(3, false, 2, false, 1, 3, 1f, 21, 1, 0, 0, 0, 1769, 8056),
			new RewardConfig(3, false, 2, false, 2, 0, 0f, 21, 1, 0, 0, 0, 1789, 8111),
			new RewardConfig(3, false, 2, false, 3, 0, 0f, 22, 1, 0, 0, 0, 1808, 8167),
			new RewardConfig(3, false, 2, false, 4, 0, 0f, 22, 1, 0, 0, 0, 1828, 8222),
			new RewardConfig(3, false, 2, false, 5, 0, 0f, 22, 1, 0, 0, 0, 1847, 8278),
			new RewardConfig(3, false, 2, false, 6, 0, 0f, 22, 2, 0, 0, 0, 1867, 8333),

			new RewardConfig(3, false, 2, false, -3, 0, 0f, 0, 0, 0, 0, 0, 18470, 8389),
			new RewardConfig(3, false, 2, false, -4, 0, 0f, 220, 0, 0, 0, 0, 0, 8444),
			new RewardConfig(3, false, 2, false, -2, 0, 0f, 23, 1, 0, 0, 0, 1925, 8500),

			new RewardConfig(3, false, 3, false, 1, 0, 0f, 23, 2, 0, 0, 0, 1944, 8556),
			new RewardConfig(3, false, 3, false, 2, 0, 0f, 23, 1, 0, 0, 0, 1964, 8611),
			new RewardConfig(3, false, 3, false, 3, 0, 0f, 24, 1, 0, 0, 0, 1983, 8667),
			new RewardConfig(3, false, 3, false, 4, 0, 0f, 24, 1, 0, 0, 0, 2003, 8722),
			new RewardConfig(3, false, 3, false, 5, 5, 1f, 24, 2, 0, 0, 0, 2022, 8778),
			new RewardConfig(3, false, 3, false, 6, 0, 0f, 24, 1, 0, 0, 0, 2042, 8833),

			new RewardConfig(3, false, 3, false, -3, 0, 0f, 0, 0, 0, 0, 0, 20220, 8889),
			new RewardConfig(3, false, 3, false, -4, 0, 0f, 240, 0, 0, 0, 0, 0, 8944),
			new RewardConfig(3, false, 3, false, -2, 0, 0f, 25, 1, 0, 0, 0, 2100, 9000),

			new RewardConfig(4, false, 1, false, 1, 5, 1f, 25, 1, 0, 0, 0, 2107, 9030),
			new RewardConfig(4, false, 1, false, 2, 0, 0f, 25, 1, 0, 0, 0, 2114, 9060),
			new RewardConfig(4, false, 1, false, 3, 3, 1f, 25, 1, 0, 0, 0, 2121, 9091),
			new RewardConfig(4, false, 1, false, 4, 0, 0f, 25, 1, 0, 0, 0, 2128, 9121),
			new RewardConfig(4, false, 1, false, 5, 0, 0f, 25, 2, 0, 0, 0, 2135, 9151),
			new RewardConfig(4, false, 1, false, 6, 0, 0f, 26, 1, 0, 0, 0, 2142, 9181),

			new RewardConfig(4, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 21350, 9211),
			new RewardConfig(4, false, 1, false, -4, 0, 0f, 250, 0, 0, 0, 0, 0, 9242),

			new RewardConfig(4, false, 2, false, 1, 0, 0f, 26, 1, 0, 0, 0, 2163, 9272),
			new RewardConfig(4, false, 2, false, 2, 0, 0f, 26, 1, 0, 0, 0, 2170, 9302),
			new RewardConfig(4, false, 2, false, 3, 0, 0f, 26, 1, 0, 0, 0, 2178, 9332),
			new RewardConfig(4, false, 2, false, 4, 0, 0f, 26, 2, 0, 0, 0, 2185, 9362),
			new RewardConfig(4, false, 2, false, 5, 0, 0f, 26, 1, 0, 0, 0, 2192, 9393),
			new RewardConfig(4, false, 2, false, 6, 0, 0f, 26, 1, 0, 0, 0, 2199, 9423),

			new RewardConfig(4, false, 2, false, -3, 0, 0f, 0, 0, 0, 0, 0, 21920, 9453),
			new RewardConfig(4, false, 2, false, -4, 0, 0f, 260, 0, 0, 0, 0, 0, 9483),

			new RewardConfig(4, false, 3, false, 1, 0, 0f, 26, 1, 0, 0, 0, 2220, 9513),
			new RewardConfig(4, false, 3, false, 2, 4, 1f, 27, 1, 0, 0, 0, 2227, 9544),
			new RewardConfig(4, false, 3, false, 3, 0, 0f, 27, 1, 0, 0, 0, 2234, 9574),
			new RewardConfig(4, false, 3, false, 4, 0, 0f, 27, 2, 0, 0, 0, 2241, 9604),
			new RewardConfig(4, false, 3, false, 5, 0, 0f, 27, 1, 0, 0, 0, 2248, 9634),
			new RewardConfig(4, false, 3, false, 6, 0, 0f, 27, 1, 0, 0, 0, 2255, 9664),

			new RewardConfig(4, false, 3, false, -3, 0, 0f, 0, 0, 0, 0, 0, 22480, 9695),
			new RewardConfig(4, false, 3, false, -4, 0, 0f, 270, 0, 0, 0, 0, 0, 9725),
			new RewardConfig(4, false, 3, false, -2, 0, 0f, 27, 1, 0, 0, 0, 2276, 9755),

			new RewardConfig(5, false, 1, false, 1, 0, 0f, 27, 1, 0, 0, 0, 2283, 9785),
			new RewardConfig(5, false, 1, false, 2, 0, 0f, 27, 1, 0, 0, 0, 2290, 9815),
			new RewardConfig(5, false, 1, false, 3, 0, 0f, 27, 1, 0, 0, 0, 2297, 9846),
			new RewardConfig(5, false, 1, false, 4, 0, 0f, 27, 1, 0, 0, 0, 2304, 9876),
			new RewardConfig(5, false, 1, false, 5, 2, 1f, 28, 1, 0, 0, 0, 2311, 9906),
			new RewardConfig(5, false, 1, false, 6, 0, 0f, 28, 2, 0, 0, 0, 2318, 9936),

			new RewardConfig(5, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 23110, 9966),
			new RewardConfig(5, false, 1, false, -4, 0, 0f, 280, 0, 0, 0, 0, 0, 9997),

			new RewardConfig(5, false, 2, false, 1, 0, 0f, 28, 1, 0, 0, 0, 2340, 10027),
			new RewardConfig(5, false, 2, false, 2, 0, 0f, 28, 2, 0, 0, 0, 2347, 10057),
			new RewardConfig(5, false, 2, false, 3, 0, 0f, 28, 1, 0, 0, 0, 2354, 10087),
			new RewardConfig(5, false, 2, false, 4, 5, 1f, 28, 1, 0, 0, 0, 2361, 10117),
			new RewardConfig(5, false, 2, false, 5, 0, 0f, 28, 1, 0, 0, 0, 2368, 10148),
			new RewardConfig(5, false, 2, false, 6, 2, 1f, 28, 1, 0, 0, 0, 2375, 10178),

			new RewardConfig(5, false, 2, false, -3, 0, 0f, 0, 0, 0, 0, 0, 23680, 10208),
			new RewardConfig(5, false, 2, false, -4, 0, 0f, 280, 0, 0, 0, 0, 0, 10238),

			new RewardConfig(5, false, 3, false, 1, 0, 0f, 29, 1, 0, 0, 0, 2396, 10268),
			new RewardConfig(5, false, 3, false, 2, 0, 0f, 29, 1, 0, 0, 0, 2403, 10299),
			new RewardConfig(5, false, 3, false, 3, 0, 0f, 29, 1, 0, 0, 0, 2410, 10329),
			new RewardConfig(5, false, 3, false, 4, 0, 0f, 29, 1, 0, 0, 0, 2417, 10359),
			new RewardConfig(5, false, 3, false, 5, 0, 0f, 29, 2, 0, 0, 0, 2424, 10389),
			new RewardConfig(5, false, 3, false, 6, 0, 0f, 29, 1, 0, 0, 0, 2431, 10419),

			new RewardConfig(5, false, 3, false, -3, 3, 1f, 0, 0, 0, 0, 0, 24240, 10450),
			new RewardConfig(5, false, 3, false, -4, 0, 0f, 290, 0, 0, 0, 0, 0, 10480),

			new RewardConfig(5, false, 3, false, -2, 0, 0f, 29, 1, 0, 0, 0, 2452, 10510),

			new RewardConfig(6, false, 1, false, 1, 0, 0f, 29, 2, 0, 0, 0, 2459, 10540),
			new RewardConfig(6, false, 1, false, 2, 0, 0f, 29, 1, 0, 0, 0, 2466, 10570),
			new RewardConfig(6, false, 1, false, 3, 0, 0f, 29, 1, 0, 0, 0, 2473, 10601),
			new RewardConfig(6, false, 1, false, 4, 0, 0f, 30, 1, 0, 0, 0, 2481, 10631),
			new RewardConfig(6, false, 1, false, 5, 4, 1f, 30, 1, 0, 0, 0, 2488, 10661),
			new RewardConfig(6, false, 1, false, 6, 0, 0f, 30, 1, 0, 0, 0, 2495, 10691),

			new RewardConfig(6, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 24880, 10721),
			new RewardConfig(6, false, 1, false, -4, 0, 0f, 300, 0, 0, 0, 0, 0, 10752),

			new RewardConfig(6, false, 2, false, 1, 3, 1f, 30, 1, 0, 0, 0, 2516, 10782),
			new RewardConfig(6, false, 2, false, 2, 0, 0f, 30, 1, 0, 0, 0, 2523, 10812),
			new RewardConfig(6, false, 2, false, 3, 0, 0f, 30, 1, 0, 0, 0, 2530, 10842),
			new RewardConfig(6, false, 2, false, 4, 0, 0f, 30, 1, 0, 0, 0, 2537, 10872),
			new RewardConfig(6, false, 2, false, 5, 0, 0f, 30, 1, 0, 0, 0, 2544, 10903),
			new RewardConfig(6, false, 2, false, 6, 0, 0f, 30, 1, 0, 0, 0, 2551, 10933),

			new RewardConfig(6, false, 2, false, -3, 0, 0f, 0, 0, 0, 0, 0, 25440, 10963),
			new RewardConfig(6, false, 2, false, -4, 0, 0f, 300, 0, 0, 0, 0, 0, 10993),

			new RewardConfig(6, false, 3, false, 1, 5, 1f, 31, 1, 0, 0, 0, 2572, 11023),
			new RewardConfig(6, false, 3, false, 2, 0, 0f, 31, 2, 0, 0, 0, 2579, 11054),
			new RewardConfig(6, false, 3, false, 3, 0, 0f, 31, 1, 0, 0, 0, 2586, 11084),
			new RewardConfig(6, false, 3, false, 4, 0, 0f, 31, 2, 0, 0, 0, 2593, 11114),
			new RewardConfig(6, false, 3, false, 5, 0, 0f, 31, 1, 0, 0, 0, 2600, 11144),
			new RewardConfig(6, false, 3, false, 6, 0, 0f, 31, 1, 0, 0, 0, 2607, 11174),

			new RewardConfig(6, false, 3, false, -3, 0, 0f, 0, 0, 0, 0, 0, 26000, 11205),
			new RewardConfig(6, false, 3, false, -4, 0, 0f, 310, 0, 0, 0, 0, 0, 11235),

			new RewardConfig(6, false, 3, false, -2, 0, 0f, 31, 1, 0, 0, 0, 2629, 11265),

			new RewardConfig(7, false, 1, false, 1, 0, 0f, 31, 1, 0, 0, 0, 2636, 11295),
			new RewardConfig(7, false, 1, false, 2, 2, 1f, 31, 1, 0, 0, 0, 2643, 11326),
			new RewardConfig(7, false, 1, false, 3, 0, 0f, 32, 1, 0, 0, 0, 2650, 11356),
			new RewardConfig(7, false, 1, false, 4, 0, 0f, 32, 2, 0, 0, 0, 2657, 11386),
			new RewardConfig(7, false, 1, false, 5, 0, 0f, 32, 1, 0, 0, 0, 2664, 11416),
			new RewardConfig(7, false, 1, false, 6, 0, 0f, 32, 1, 0, 0, 0, 2671, 11446),

			new RewardConfig(7, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 26640, 11477),
			new RewardConfig(7, false, 1, false, -4, 0, 0f, 320, 0, 0, 0, 0, 0, 11507),

			new RewardConfig(7, false, 2, false, 1, 0, 0f, 32, 1, 0, 0, 0, 2692, 11537),
			new RewardConfig(7, false, 2, false, 2, 0, 0f, 32, 1, 0, 0, 0, 2699, 11567),
			new RewardConfig(7, false, 2, false, 3, 0, 0f, 32, 2, 0, 0, 0, 2706, 11597),
			new RewardConfig(7, false, 2, false, 4, 5, 1f, 32, 1, 0, 0, 0, 2713, 11628),
			new RewardConfig(7, false, 2, false, 5, 2, 1f, 32, 1, 0, 0, 0, 2720, 11658),
			new RewardConfig(7, false, 2, false, 6, 0, 0f, 32, 1, 0, 0, 0, 2727, 11688),

			new RewardConfig(7, false, 2, false, -3, 0, 0f, 0, 0, 0, 0, 0, 27200, 11718),
			new RewardConfig(7, false, 2, false, -4, 0, 0f, 320, 0, 0, 0, 0, 0, 11748),

			new RewardConfig(7, false, 3, false, 1, 0, 0f, 33, 1, 0, 0, 0, 2748, 11779),
			new RewardConfig(7, false, 3, false, 2, 0, 0f, 33, 2, 0, 0, 0, 2755, 11809),
			new RewardConfig(7, false, 3, false, 3, 0, 0f, 33, 1, 0, 0, 0, 2762, 11839),
			new RewardConfig(7, false, 3, false, 4, 3, 1f, 33, 1, 0, 0, 0, 2769, 11869),
			new RewardConfig(7, false, 3, false, 5, 0, 0f, 33, 1, 0, 0, 0, 2777, 11899),
			new RewardConfig(7, false, 3, false, 6, 0, 0f, 33, 1, 0, 0, 0, 2784, 11930),

			new RewardConfig(7, false, 3, false, -3, 0, 0f, 0, 0, 0, 0, 0, 27770, 11960),
			new RewardConfig(7, false, 3, false, -4, 0, 0f, 330, 0, 0, 0, 0, 0, 11990),

			new RewardConfig(7, false, 3, false, -2, 0, 0f, 33, 1, 0, 0, 0, 2805, 12020),

			new RewardConfig(8, false, 1, false, 1, 0, 0f, 33, 1, 0, 0, 0, 2812, 12050),
			new RewardConfig(8, false, 1, false, 2, 0, 0f, 34, 1, 0, 0, 0, 2819, 12081),
			new RewardConfig(8, false, 1, false, 3, 4, 1f, 34, 1, 0, 0, 0, 2826, 12111),
			new RewardConfig(8, false, 1, false, 4, 0, 0f, 34, 1, 0, 0, 0, 2833, 12141),
			new RewardConfig(8, false, 1, false, 5, 0, 0f, 34, 1, 0, 0, 0, 2840, 12171),
			new RewardConfig(8, false, 1, false, 6, 0, 0f, 34, 2, 0, 0, 0, 2847, 12201),

			new RewardConfig(8, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 28400, 12232),
			new RewardConfig(8, false, 1, false, -4, 0, 0f, 340, 0, 0, 0, 0, 0, 12262),

			new RewardConfig(8, false, 2, false, 1, 0, 0f, 34, 1, 0, 0, 0, 2868, 12292),
			new RewardConfig(8, false, 2, false, 2, 0, 0f, 34, 2, 0, 0, 0, 2875, 12322),
			new RewardConfig(8, false, 2, false, 3, 0, 0f, 34, 1, 0, 0, 0, 2882, 12352),
			new RewardConfig(8, false, 2, false, 4, 0, 0f, 34, 1, 0, 0, 0, 2889, 12383),
			new RewardConfig(8, false, 2, false, 5, 0, 0f, 34, 1, 0, 0, 0, 2896, 12413),
			new RewardConfig(8, false, 2, false, 6, 3, 1f, 35, 1, 0, 0, 0, 2903, 12443),

			new RewardConfig(8, false, 2, false, -3, 0, 0f, 0, 1, 0, 0, 0, 28960, 12473),
			new RewardConfig(8, false, 2, false, -4, 0, 0f, 350, 0, 0, 0, 0, 0, 12503),

			new RewardConfig(8, false, 3, false, 1, 5, 1f, 35, 1, 0, 0, 0, 2924, 12534),
			new RewardConfig(8, false, 3, false, 2, 0, 0f, 35, 1, 0, 0, 0, 2932, 12564),
			new RewardConfig(8, false, 3, false, 3, 0, 0f, 35, 2, 0, 0, 0, 2939, 12594),
			new RewardConfig(8, false, 3, false, 4, 0, 0f, 35, 1, 0, 0, 0, 2946, 12624),
			new RewardConfig(8, false, 3, false, 5, 0, 0f, 35, 1, 0, 0, 0, 2953, 12654),
			new RewardConfig(8, false, 3, false, 6, 0, 0f, 35, 1, 0, 0, 0, 2960, 12685),

			new RewardConfig(8, false, 3, false, -3, 0, 0f, 0, 0, 0, 0, 0, 29530, 12715),
			new RewardConfig(8, false, 3, false, -4, 0, 0f, 350, 0, 0, 0, 0, 0, 12745),

			new RewardConfig(8, false, 3, false, -2, 0, 0f, 35, 1, 0, 0, 0, 2981, 12775),

			new RewardConfig(9, false, 1, false, 1, 0, 0f, 36, 1, 0, 0, 0, 2988, 12805),
			new RewardConfig(9, false, 1, false, 2, 3, 1f, 36, 1, 0, 0, 0, 2995, 12836),
			new RewardConfig(9, false, 1, false, 3, 0, 0f, 36, 1, 0, 0, 0, 3002, 12866),
			new RewardConfig(9, false, 1, false, 4, 0, 0f, 36, 1, 0, 0, 0, 3009, 12896),
			new RewardConfig(9, false, 1, false, 5, 0, 0f, 36, 1, 0, 0, 0, 3016, 12926),
			new RewardConfig(9, false, 1, false, 6, 0, 0f, 36, 2, 0, 0, 0, 3023, 12956),

			new RewardConfig(9, false, 1, false, -3, 0, 0f, 0, 0, 0, 0, 0, 30160, 12987),
			new RewardConfig(9, false, 1, false, -4, 0, 0f, 360, 0, 0, 0, 0, 0, 13017),

			new RewardConfig(9, false, 2, false, 1, 0, 0f, 36, 1, 0, 0, 0, 3044, 13047),
			new RewardConfig(9, false, 2, false, 2, 0, 0f, 36, 2, 0, 0, 0, 3051, 13077),
			new RewardConfig(9, false, 2, false, 3, 0, 0f, 36, 1, 0, 0, 0, 3058, 13107),
			new RewardConfig(9, false, 2, false, 4, 2, 1f, 36, 1, 0, 0, 0, 3065, 13138),
			new RewardConfig(9, false, 2, false, 5, 0, 0f, 37, 1, 0, 0, 0, 3072, 13168),
			new RewardConfig(9, false, 2, false, 6, 5, 1f, 37, 1, 0, 0, 0, 3080, 13198),

			new RewardConfig(9, false, 2, false, -3, 0, 0f, 0, 0, 0, 0, 0, 30720, 13228),
			new RewardConfig(9, false, 2, false, -4, 0, 0f, 370, 0, 0, 0, 0, 0, 13258),

			new RewardConfig(9, false, 3, false, 1, 0, 0f, 37, 1, 0, 0, 0, 3101, 13289),
			new RewardConfig(9, false, 3, false, 2, 0, 0f, 37, 2, 0, 0, 0, 3108, 13319),
			new RewardConfig(9, false, 3, false, 3, 0, 0f, 37, 1, 0, 0, 0, 3115, 13349),
			new RewardConfig(9, false, 3, false, 4, 2, 1f, 37, 2, 0, 0, 0, 3122, 13379),
			new RewardConfig(9, false, 3, false, 5, 0, 0f, 37, 1, 0, 0, 0, 3129, 13409),
			new RewardConfig(9, false, 3, false, 6, 0, 0f, 37, 1, 0, 0, 0, 3136, 13440),

			new RewardConfig(9, false, 3, false, -3, 0, 0f, 0, 0, 0, 0, 0, 31290, 13470),
			new RewardConfig(9, false, 3, false, -4, 0, 0f, 370, 0, 0, 0, 0, 0, 13500),

			new RewardConfig(9, false, 3, false, -2, 0, 0f, 38, 1, 0, 0, 0, 3150, 13500),
		};

		#region InApps / IAPs / Store packages
		/// <summary>
		/// List of all available IAPs.
		/// </summary>
		public static Dictionary<InAppPurchase, InAppPurchaseConfig> InAppPurchases = new Dictionary<InAppPurchase, InAppPurchaseConfig>()
		{
			{InAppPurchase.Gems1, new InAppPurchaseConfig(InAppPurchase.Gems1, 1.99f, 200, "com.zenvelin.sbr2.gems1") },
			{InAppPurchase.Gems2, new InAppPurchaseConfig(InAppPurchase.Gems2, 4.99f, 500, "com.zenvelin.sbr2.gems2") },
			{InAppPurchase.Gems3, new InAppPurchaseConfig(InAppPurchase.Gems3, 10.99f, 1200, "com.zenvelin.sbr2.gems3") },
			{InAppPurchase.Gems4, new InAppPurchaseConfig(InAppPurchase.Gems4, 24.99f, 3000, "com.zenvelin.sbr2.gems4") },
			{InAppPurchase.Gems5, new InAppPurchaseConfig(InAppPurchase.Gems5, 54.99f, 6700, "com.zenvelin.sbr2.gems5") },
			{InAppPurchase.Gems6, new InAppPurchaseConfig(InAppPurchase.Gems6, 109.99f, 14000, "com.zenvelin.sbr2.gems6") },
			{InAppPurchase.Start1, new InAppPurchaseConfig(InAppPurchase.Start1, 4.99f, 720, "com.zenvelin.sbr2.start1") },
			{InAppPurchase.Start2, new InAppPurchaseConfig(InAppPurchase.Start2, 17.99f, 3300, "com.zenvelin.sbr2.start2") },
			{InAppPurchase.Start3, new InAppPurchaseConfig(InAppPurchase.Start3, 29.99f, 8300, "com.zenvelin.sbr2.start3") },
		};
		#endregion

		#region Resource Packs
		/// <summary>
		/// Each pack sets a gem price against an amount of another resource. The coin packs give
		/// more coins per gem as they grow: 50000 / 100 = 500, then 250000 / 450 ≈ 556, then
		/// 2300000 / 4000 = 575. Keys1 passes the current value of the Config member
		/// MaxRechargingKeys when this dictionary is built, and later changes to that member do not
		/// reach the pack. If that member is a static field rather than a const, C# leaves
		/// initializer order between partial declarations unspecified.
		/// </summary>
		public static Dictionary<ShopResourcePack, ShopPackConfig> ShopResourcePacks = new Dictionary<ShopResourcePack, ShopPackConfig>
		{
			{ShopResourcePack.Coins1,		new ShopPackConfig(Resource.Gem, 100, Resource.Coin, 50000)},
			{ShopResourcePack.Coins2,		new ShopPackConfig(Resource.Gem, 450, Resource.Coin, 250000)},
			{ShopResourcePack.Coins3,		new ShopPackConfig(Resource.Gem, 4000, Resource.Coin, 2300000)},
			{ShopResourcePack.Keys1,		new ShopPackConfig(Resource.Gem, 200, Resource.Key, MaxRechargingKeys)},
			{ShopResourcePack.Shards1,		new ShopPackConfig(Resource.Gem, 500, Resource.Shard, 5000)},
			{ShopResourcePack.Tokens1,		new ShopPackConfig(Resource.Gem, 2500, Resource.Token, 500)},
			{ShopResourcePack.CapabilityPoint1, new ShopPackConfig(Resource.Gem, 250, Resource.CapabilityPoint, 65) },
		};
		#endregion

		#region Refreshing Shop Level Config
		/// <summary>
		/// The first column runs 1 to 6, and 6 appears twice, with Epic and with Legendary.
		/// Selecting rows by that number alone yields two candidates at 6. The two rows at 6 carry
		/// 0.5f each in the last column, which together match the 1f of every single row. The
		/// Legendary row passes 0f where the others pass ItemCoinSellMultiplier. That member's
		/// value is read once, while this list is being built.
		/// </summary>
		public static List<RefreshingShopConfig> RefreshingShopConfigs = new List<RefreshingShopConfig>()
		{
			new RefreshingShopConfig(1, ItemQuality.Common, ItemCoinSellMultiplier, 1f),
			new RefreshingShopConfig(2, ItemQuality.Common, ItemCoinSellMultiplier, 1f),
			new RefreshingShopConfig(3, ItemQuality.Rare, ItemCoinSellMultiplier, 1f),
			new RefreshingShopConfig(4, ItemQuality.Rare, ItemCoinSellMultiplier, 1f),
			new RefreshingShopConfig(5, ItemQuality.Epic, ItemCoinSellMultiplier, 1f),
			new RefreshingShopConfig(6, ItemQuality.Epic, ItemCoinSellMultiplier, 0.5f),
			new RefreshingShopConfig(6, ItemQuality.Legendary, 0f, 0.5f),
		};
		#endregion

		#region Starter Packs
		/// <summary> 
		/// The starter pack start and end bonus and the default potion rates.
		/// </summary>
		public static List<StarterPackConfig> StarterPackConfigs = new List<StarterPackConfig>() {
			new StarterPackConfig( InAppPurchase.Start1, ItemQuality.Rare     , Resource.Coin, 0.1f, Resource.Gem, 0.90f, Resource.XP, 0, Resource.XP, 0f, 720, 0.3f  ),
			new StarterPackConfig( InAppPurchase.Start2, ItemQuality.Epic     , Resource.Coin, 0.1f, Resource.Gem, 0.86f, Resource.Shard, 0.04f, Resource.XP, 0, 3300, 0.45f ),
			new StarterPackConfig( InAppPurchase.Start3, ItemQuality.Legendary, Resource.Coin, 0.1f, Resource.Gem, 0.83f, Resource.Shard, 0.045f, Resource.CapabilityPoint, 0.02f, 8300, 0.63f),
		};
		#endregion

		#region ShopChests
		/// <summary>
		/// Both chests split 0.8f to Rare and 0.2f to Legendary, which sums to exactly 1. They
		/// differ in the first number (600 and 1500), the seventh argument (null for Chest1,
		/// Legendary for Chest2) and the last number (2 and 3). The list is ordered by that first
		/// number.
		/// </summary>
		public static List<ShopChestConfig> ShopChests = new List<ShopChestConfig>()
		{
			new ShopChestConfig(ShopChest.Chest1, 600, ItemQuality.Rare, 0.8f, ItemQuality.Legendary, 0.2f, null, 2),
			new ShopChestConfig(ShopChest.Chest2, 1500, ItemQuality.Rare, 0.8f, ItemQuality.Legendary, 0.2f, ItemQuality.Legendary, 3),
		};
		#endregion

		#region ShopFreebies
		/// <summary>
		/// Holds a single freebie. Coin is followed by 1500 and 2500, and Gem by 3 and 5, so in
		/// each pair the first number is the smaller.
		/// </summary>
		public static List<ShopFreebieConfig> ShopFreebies = new List<ShopFreebieConfig>()
		{
			new ShopFreebieConfig ( ShopFreebie.DailyFreebie1, 86400, Resource.Coin, 1500, 2500, Resource.Gem, 3, 5 ),
		};
		#endregion

		/// <summary>
		/// A mutable static bool rather than a const, so it can be flipped at runtime, every read
		/// sees the current value, and the compiler does not drop code guarded by it. It defaults
		/// to false.
		/// </summary>
		public static bool DEBUG = false;

		/// <summary>
		/// Like DEBUG, this is a runtime-mutable bool that defaults to false. Any code that reads
		/// it sees the value in effect at that moment, not a compile-time constant.
		/// </summary>
		public static bool USE_FAKE_IAP = false;

		/// <summary>
		/// A bool field defaulting to false, separate from USE_FAKE_IAP, so the two can be set
		/// independently.
		/// </summary>
		public static bool FAKE_IAP_RESULT = false;

		/// <summary>
		/// A runtime-mutable bool defaulting to false. Because it is not a const, checks against it
		/// stay in the built code and are evaluated on each read.
		/// </summary>
		public static bool LOG = false;

		/// <summary>
		/// The target frame rate to be set on Unity startup.
		/// <br />
		/// Set this to 30 or 60 depending on device capability.
		/// <br />
		/// Default: 60.
		/// </summary>
		public static int TARGET_FPS = 60;

		/// <summary>
		/// Backing cache for VersionHash. It stays null until a getter call finishes loading the
		/// asset. If that load throws, it is still null, and the next read tries the load again.
		/// </summary>
		private static string _versionHash;
		/// <summary>
		/// A read-only property with no setter. The value can change only through the one-time load
		/// in the getter, and after that every caller gets the same cached string.
		/// </summary>
		public static string VersionHash
		{
			// Only the first successful read goes to the asset system. Every later read skips the
			// branch and returns the stored string.
			get
			{
				// The test is for null rather than IsNullOrEmpty. A VERSION asset whose text is
				// empty is cached as an empty string and is not loaded again.
				if(_versionHash == null)
				{
					// The name is written as UnityEngine.Resources because the Config field named
					// Resources would otherwise shadow the Unity type inside this class. A text
					// asset named VERSION must exist under a Resources folder. Resources.Load
					// returns null when none is found, and reading .text then throws. Both Replace
					// calls remove every line break, not only trailing ones: "abc\r\n" becomes
					// "abc" and "a\nb" becomes "ab".
					_versionHash = UnityEngine.Resources.Load<TextAsset>("VERSION").text.Replace("\n", "").Replace("\r", "");
				}
				// Returns the cached value, which by this point was loaded either on this call or
				// on an earlier one.
				return _versionHash;
			}
		}
	}

}
