namespace zenvelin.sbr2
{
	/// <summary>
	/// A game mechanic: a control, an active power-up, a bonus, an ability or a bike part that items improve.
	/// </summary>
	public enum Mechanic
	{
		SpeedRight,
		SpeedLeft,
		TiltForward,
		TiltBackward,
		CoinsPlusPercentage,
		XPPlusPercentage,
		GemsPlusPercentage,
		ShardsPlusPercentage,
		TournamentChipsPlusPercentage,
		Jump,
		JumpForcePlus,
		JumpInAir,
		Boost,
		BoosterFullAtStart,
		BoosterRewardForStuntsPlus,
		BoosterRewardPlusPercentage,
		BoosterDuration,
		BoosterDurationPlus,
		BoosterExtraImpulseForce,
		Gravity,
		GravityImmunity,
		Glider,
		GliderForceX,
		GliderForceY,
		GliderExtraForceX,
		GliderExtraForceY,
		GliderSpeedIncrease,
		Rocket,
		RocketsFullAtStart,
		RocketSlowMotion,
		Jetpack,
		JetpackDuration,
		JetpackFullAtStart,
		JetpackDurationPlus,
		JetpackRewardPlusPercentage,
		Teleport,
		TeleportDistance,
		TeleportDistancePlus,
		TeleportSlowMotion,
		TeleportFullAtStart,
		TimeMachine,
		Brake,
		ForceField,
		Size,
		Dash,
		Stop,
		Bounce,
		Eject,
		NoCrashHelmet,
		Magnet,
		MagnetRadiusPlus,
		Freeze,
		FreezeImmunity,
		BikeMaxVelocity,
		BikeMaxMotorTorque,
		BikeMoveRotation,
		BikeMoveRotationPlus,
		BikeTorqueForce
	}

	/// <summary>
	/// The group a mechanic belongs to; Helmet, Suit and Bike are the item slots.
	/// </summary>
	public enum MechanicCategory
	{
		Undefined,
		Controls,
		Active,
		Bonus,
		Ability,
		Consumeable,
		Helmet,
		Suit,
		Bike
	}

	/// <summary>
	/// What the player owns and spends; Item and Consumeable are priced per quality and per mechanic.
	/// </summary>
	public enum Resource
	{
		Gem,
		XP,
		Coin,
		Key,
		Shard,
		Token,
		Chip,
		CapabilityPoint,
		Time,
		Item,
		Consumeable
	}

	/// <summary>
	/// The quality of an item, from the most to the least common.
	/// </summary>
	public enum ItemQuality
	{
		Common,
		Rare,
		Epic,
		Legendary
	}

	/// <summary>
	/// The kinds of level events, ranked by distance or by damage.
	/// </summary>
	public enum EventType
	{
		Distance,
		Damage
	}

	/// <summary>
	/// The in-app purchases: gem packs and starter packs.
	/// </summary>
	public enum InAppPurchase
	{
		Gems1,
		Gems2,
		Gems3,
		Gems4,
		Gems5,
		Gems6,
		Start1,
		Start2,
		Start3
	}

	/// <summary>
	/// The shop's packs that trade gems for another resource.
	/// </summary>
	public enum ShopResourcePack
	{
		Coins1,
		Coins2,
		Coins3,
		Keys1,
		Shards1,
		Tokens1,
		CapabilityPoint1
	}

	/// <summary>
	/// The shop's item chests.
	/// </summary>
	public enum ShopChest
	{
		Chest1,
		Chest2
	}

	/// <summary>
	/// The shop's free rewards that come back after a while.
	/// </summary>
	public enum ShopFreebie
	{
		DailyFreebie1
	}
}
