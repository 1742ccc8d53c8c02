/*
 * Turns each achievement's display name and description into localized text by passing a fixed key
 * string to GetString on the IOToolkit ResourceManager. The static class has no fields and keeps
 * no state. Every property is expression-bodied, so each read runs a new lookup and returns
 * whatever GetString gives back at that moment. There are 180 read-only properties forming 90
 * Name/Description pairs, and none of them depends on another, so no call order is needed. The one
 * contract is that each quoted key must exactly match an entry in the resource data, because this
 * class does no checking or fallback of its own.
 */
namespace Assets.Scripts.System.Resources
{
	/// <summary>
	/// Being static with only getters, it cannot be instantiated or subclassed, and callers reach
	/// it as AchievmentsResources.X. Inside this namespace the simple name System binds to
	/// Assets.Scripts.System, not the framework's System, so any framework type added here must be
	/// written with global::System. In the same way, a bare Resources would bind to this enclosing
	/// namespace, which is why each getter spells out the full Assets.Scripts.IOToolkit.Resources
	/// path.
	/// </summary>
	public static class AchievmentsResources
	{
		/// <summary>
		/// Each property pairs with one whose name differs only in the _Description or _Name
		/// suffix, and it passes its literal key straight to GetString. For example, reading
		/// BronzeHoberMallowBossDefeatedAchievement_Description calls GetString with that same text
		/// and returns the result. The literal does not depend on the member name: renaming the
		/// property leaves the lookup unchanged, while editing the literal changes which resource
		/// entry is read.
		/// </summary>
		public static string BronzeHoberMallowBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("BronzeHoberMallowBossDefeatedAchievement_Description");

		/// <summary>
		/// Within each pair the _Name getter comes after its _Description throughout the file. The
		/// order has no effect at run time, since the properties share nothing, but keeping it
		/// makes a missing half of a pair easy to spot.
		/// </summary>
		public static string BronzeHoberMallowBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("BronzeHoberMallowBossDefeatedAchievement_Name");

		/// <summary>
		/// The boss-defeat block repeats one pattern for four bosses (HoberMallow, SpaceWinner,
		/// Homunculus, TheHive) across three tiers (Bronze, Silver, Gold). That gives twelve
		/// achievements and twenty-four getters, running through the GoldTheHive pair. Adding a
		/// boss or a tier means adding both getters and both resource entries; adding only one side
		/// leaves a getter whose key has no entry.
		/// </summary>
		public static string SilverHoberMallowBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SilverHoberMallowBossDefeatedAchievement_Description");

		public static string SilverHoberMallowBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SilverHoberMallowBossDefeatedAchievement_Name");

		public static string GoldHoberMallowBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("GoldHoberMallowBossDefeatedAchievement_Description");

		/// <summary>
		/// Gold is the third and last tier for each boss; no tier above Gold appears anywhere in
		/// this class.
		/// </summary>
		public static string GoldHoberMallowBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("GoldHoberMallowBossDefeatedAchievement_Name");

		/// <summary>
		/// The keys for one boss differ only in the leading tier word, for example
		/// BronzeSpaceWinner versus GoldSpaceWinner. A copy-and-paste edit that updates the member
		/// name but not the literal would therefore read another tier's text without any error from
		/// this class.
		/// </summary>
		public static string BronzeSpaceWinnerBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("BronzeSpaceWinnerBossDefeatedAchievement_Description");

		public static string BronzeSpaceWinnerBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("BronzeSpaceWinnerBossDefeatedAchievement_Name");

		public static string SilverSpaceWinnerBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SilverSpaceWinnerBossDefeatedAchievement_Description");

		public static string SilverSpaceWinnerBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SilverSpaceWinnerBossDefeatedAchievement_Name");

		/// <summary>
		/// The SpaceWinner keys follow the same Bronze, Silver, Gold order as HoberMallow, with one
		/// _Description and one _Name getter for each tier.
		/// </summary>
		public static string GoldSpaceWinnerBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("GoldSpaceWinnerBossDefeatedAchievement_Description");

		public static string GoldSpaceWinnerBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("GoldSpaceWinnerBossDefeatedAchievement_Name");

		public static string BronzeHomunculusBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("BronzeHomunculusBossDefeatedAchievement_Description");

		public static string BronzeHomunculusBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("BronzeHomunculusBossDefeatedAchievement_Name");

		public static string SilverHomunculusBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SilverHomunculusBossDefeatedAchievement_Description");

		public static string SilverHomunculusBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SilverHomunculusBossDefeatedAchievement_Name");

		public static string GoldHomunculusBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("GoldHomunculusBossDefeatedAchievement_Description");

		public static string GoldHomunculusBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("GoldHomunculusBossDefeatedAchievement_Name");

		/// <summary>
		/// The key keeps "TheHive" with its leading word exactly as written, so a resource entry
		/// spelled without it would not be the one this getter reads.
		/// </summary>
		public static string BronzeTheHiveBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("BronzeTheHiveBossDefeatedAchievement_Description");

		public static string BronzeTheHiveBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("BronzeTheHiveBossDefeatedAchievement_Name");

		public static string SilverTheHiveBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SilverTheHiveBossDefeatedAchievement_Description");

		public static string SilverTheHiveBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SilverTheHiveBossDefeatedAchievement_Name");

		public static string GoldTheHiveBossDefeatedAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("GoldTheHiveBossDefeatedAchievement_Description");

		public static string GoldTheHiveBossDefeatedAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("GoldTheHiveBossDefeatedAchievement_Name");

		/// <summary>
		/// The ClearedAllLevels family has six achievements: 1, 2, 5, 10, 20 and 50. Only the 1 key
		/// uses the singular "Time"; the others use "Times". Each literal must be reproduced
		/// character for character in the resource data.
		/// </summary>
		public static string ClearedAllLevels1TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels1TimeAchievement_Description");

		public static string ClearedAllLevels1TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels1TimeAchievement_Name");

		public static string ClearedAllLevels2TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels2TimesAchievement_Description");

		public static string ClearedAllLevels2TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels2TimesAchievement_Name");

		public static string ClearedAllLevels5TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels5TimesAchievement_Description");

		public static string ClearedAllLevels5TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels5TimesAchievement_Name");

		/// <summary>
		/// Whatever GetString returns is passed back untouched, including null if it returns null.
		/// This class adds no formatting, trimming or default text, so callers that insert counts
		/// or other values into these strings must do that themselves.
		/// </summary>
		public static string ClearedAllLevels10TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels10TimesAchievement_Description");

		public static string ClearedAllLevels10TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels10TimesAchievement_Name");

		public static string ClearedAllLevels20TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels20TimesAchievement_Description");

		public static string ClearedAllLevels20TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels20TimesAchievement_Name");

		public static string ClearedAllLevels50TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels50TimesAchievement_Description");

		public static string ClearedAllLevels50TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ClearedAllLevels50TimesAchievement_Name");

		/// <summary>
		/// Unlike its neighbours, this pair has no Achievement suffix in either the member name or
		/// the key. Its resource entries must therefore be named
		/// Cleared20LevelsInAtLeast20LongAGraph_Description and
		/// Cleared20LevelsInAtLeast20LongAGraph_Name. Any code that builds keys by appending
		/// Achievement to a base name would not reach this pair.
		/// </summary>
		public static string Cleared20LevelsInAtLeast20LongAGraph_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared20LevelsInAtLeast20LongAGraph_Description");

		public static string Cleared20LevelsInAtLeast20LongAGraph_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared20LevelsInAtLeast20LongAGraph_Name");

		/// <summary>
		/// Five usage counts follow (10, 50, 100, 500, 1000), then one
		/// ConsumableWithActiveCountOf10 pair. The numbers are only part of the key text; nothing
		/// in this class compares them with any count.
		/// </summary>
		public static string ConsumableUsed10TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed10TimesAchievement_Description");

		public static string ConsumableUsed10TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed10TimesAchievement_Name");

		public static string ConsumableUsed50TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed50TimesAchievement_Description");

		public static string ConsumableUsed50TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed50TimesAchievement_Name");

		public static string ConsumableUsed100TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed100TimesAchievement_Description");

		public static string ConsumableUsed100TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed100TimesAchievement_Name");

		public static string ConsumableUsed500TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed500TimesAchievement_Description");

		public static string ConsumableUsed500TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed500TimesAchievement_Name");

		public static string ConsumableUsed1000TimesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed1000TimesAchievement_Description");

		public static string ConsumableUsed1000TimesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableUsed1000TimesAchievement_Name");

		/// <summary>
		/// This key puts its number after "Of", not before the noun as the ConsumableUsed keys do,
		/// so a search for the ConsumableUsed prefix will not find it.
		/// </summary>
		public static string ConsumableWithActiveCountOf10Achievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableWithActiveCountOf10Achievement_Description");

		public static string ConsumableWithActiveCountOf10Achievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ConsumableWithActiveCountOf10Achievement_Name");

		/// <summary>
		/// Eight spacecraft unlock pairs run through the StarFury pair, in alphabetical order:
		/// Corvette, Dove, Eagle, Erebus, Kilgore, Lily, Stag and StarFury. Each key is the craft's
		/// name, then SpacecraftUnlockAchievement, then the suffix. For example, reading
		/// DoveSpacecraftUnlockAchievement_Name looks up exactly that text.
		/// </summary>
		public static string CorvetteSpacecraftUnlockAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("CorvetteSpacecraftUnlockAchievement_Description");

		public static string CorvetteSpacecraftUnlockAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("CorvetteSpacecraftUnlockAchievement_Name");

		public static string DoveSpacecraftUnlockAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("DoveSpacecraftUnlockAchievement_Description");

		public static string DoveSpacecraftUnlockAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("DoveSpacecraftUnlockAchievement_Name");

		public static string EagleSpacecraftUnlockAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("EagleSpacecraftUnlockAchievement_Description");

		public static string EagleSpacecraftUnlockAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("EagleSpacecraftUnlockAchievement_Name");

		public static string ErebusSpacecraftUnlockAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ErebusSpacecraftUnlockAchievement_Description");

		public static string ErebusSpacecraftUnlockAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ErebusSpacecraftUnlockAchievement_Name");

		public static string KilgoreSpacecraftUnlockAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("KilgoreSpacecraftUnlockAchievement_Description");

		public static string KilgoreSpacecraftUnlockAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("KilgoreSpacecraftUnlockAchievement_Name");

		public static string LilySpacecraftUnlockAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("LilySpacecraftUnlockAchievement_Description");

		public static string LilySpacecraftUnlockAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("LilySpacecraftUnlockAchievement_Name");

		public static string StagSpacecraftUnlockAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("StagSpacecraftUnlockAchievement_Description");

		public static string StagSpacecraftUnlockAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("StagSpacecraftUnlockAchievement_Name");

		/// <summary>
		/// StarFury keeps its inner capital F in the key. Whether the lookup ignores case is up to
		/// GetString, not this class, so match the casing exactly.
		/// </summary>
		public static string StarFurySpacecraftUnlockAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("StarFurySpacecraftUnlockAchievement_Description");

		public static string StarFurySpacecraftUnlockAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("StarFurySpacecraftUnlockAchievement_Name");

		/// <summary>
		/// The death-count family covers six thresholds: 10, 50, 100, 200, 500 and 1000. Every one
		/// of its keys uses the singular "Time", as in Died10TimeAchievement, and the resource
		/// entries must repeat that spelling as written.
		/// </summary>
		public static string Died10TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died10TimeAchievement_Description");

		public static string Died10TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died10TimeAchievement_Name");

		public static string Died50TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died50TimeAchievement_Description");

		public static string Died50TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died50TimeAchievement_Name");

		public static string Died100TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died100TimeAchievement_Description");

		public static string Died100TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died100TimeAchievement_Name");

		public static string Died200TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died200TimeAchievement_Description");

		public static string Died200TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died200TimeAchievement_Name");

		public static string Died500TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died500TimeAchievement_Description");

		public static string Died500TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died500TimeAchievement_Name");

		/// <summary>
		/// Died1000Time is the top death-count key; a higher threshold would need a new pair of
		/// getters here and matching entries in the resource data.
		/// </summary>
		public static string Died1000TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died1000TimeAchievement_Description");

		public static string Died1000TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Died1000TimeAchievement_Name");

		/// <summary>
		/// Nine enemy-kill pairs span 10 up to 100000. The large counts appear only as digits
		/// inside the key text, so no numeric type is involved and nothing here can overflow.
		/// </summary>
		public static string Killed10EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed10EnemiesAchievement_Description");

		public static string Killed10EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed10EnemiesAchievement_Name");

		public static string Killed100EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed100EnemiesAchievement_Description");

		public static string Killed100EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed100EnemiesAchievement_Name");

		public static string Killed500EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed500EnemiesAchievement_Description");

		public static string Killed500EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed500EnemiesAchievement_Name");

		public static string Killed1000EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed1000EnemiesAchievement_Description");

		public static string Killed1000EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed1000EnemiesAchievement_Name");

		public static string Killed5000EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed5000EnemiesAchievement_Description");

		public static string Killed5000EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed5000EnemiesAchievement_Name");

		public static string Killed10000EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed10000EnemiesAchievement_Description");

		public static string Killed10000EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed10000EnemiesAchievement_Name");

		public static string Killed20000EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed20000EnemiesAchievement_Description");

		public static string Killed20000EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed20000EnemiesAchievement_Name");

		public static string Killed50000EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed50000EnemiesAchievement_Description");

		public static string Killed50000EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed50000EnemiesAchievement_Name");

		/// <summary>
		/// Killed100000Enemies carries the largest number of any key in this class; even at six
		/// digits it is still just text handed to GetString.
		/// </summary>
		public static string Killed100000EnemiesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed100000EnemiesAchievement_Description");

		public static string Killed100000EnemiesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed100000EnemiesAchievement_Name");

		/// <summary>
		/// Six boss-kill pairs (10, 20, 50, 100, 500, 1000) share the Killed prefix with the enemy
		/// family and differ only in Bosses versus Enemies, for example Killed100BossesAchievement
		/// versus Killed100EnemiesAchievement. Because both forms are used here, swapping the word
		/// still names a key this class reads elsewhere, and the mistake is not obvious.
		/// </summary>
		public static string Killed10BossesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed10BossesAchievement_Description");

		public static string Killed10BossesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed10BossesAchievement_Name");

		public static string Killed20BossesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed20BossesAchievement_Description");

		public static string Killed20BossesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed20BossesAchievement_Name");

		public static string Killed50BossesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed50BossesAchievement_Description");

		public static string Killed50BossesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed50BossesAchievement_Name");

		public static string Killed100BossesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed100BossesAchievement_Description");

		public static string Killed100BossesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed100BossesAchievement_Name");

		public static string Killed500BossesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed500BossesAchievement_Description");

		public static string Killed500BossesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed500BossesAchievement_Name");

		public static string Killed1000BossesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed1000BossesAchievement_Description");

		public static string Killed1000BossesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Killed1000BossesAchievement_Name");

		/// <summary>
		/// PlayerHas10Drones and NoHealthLostIn3Levels stand alone, each with no graded siblings in
		/// this class.
		/// </summary>
		public static string PlayerHas10DronesAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayerHas10DronesAchievement_Description");

		public static string PlayerHas10DronesAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayerHas10DronesAchievement_Name");

		public static string NoHealthLostIn3LevelsAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("NoHealthLostIn3LevelsAchievement_Description");

		public static string NoHealthLostIn3LevelsAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("NoHealthLostIn3LevelsAchievement_Name");

		/// <summary>
		/// The play-time pairs go 1, 5, 10 and 20 hours and then switch to 1 Day. The unit word is
		/// part of the key text, so PlayedFor1Day and a key spelled with hours would be different
		/// entries.
		/// </summary>
		public static string PlayedFor1HourAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor1HourAchievement_Description");

		public static string PlayedFor1HourAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor1HourAchievement_Name");

		public static string PlayedFor5HoursAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor5HoursAchievement_Description");

		public static string PlayedFor5HoursAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor5HoursAchievement_Name");

		public static string PlayedFor10HoursAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor10HoursAchievement_Description");

		public static string PlayedFor10HoursAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor10HoursAchievement_Name");

		public static string PlayedFor20HoursAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor20HoursAchievement_Description");

		public static string PlayedFor20HoursAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor20HoursAchievement_Name");

		/// <summary>
		/// PlayedFor1Day is the last play-time pair; the key ends in DayAchievement, not
		/// HoursAchievement like the entries before it.
		/// </summary>
		public static string PlayedFor1DayAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor1DayAchievement_Description");

		public static string PlayedFor1DayAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PlayedFor1DayAchievement_Name");

		/// <summary>
		/// Four visit families follow, each with its own thresholds: LostLord 1, 10, 50, 100;
		/// Merchant 1, 10, 100, 1000; Overlord 1, 10, 25, 50, 100; Regular 10, 100, 500, 1000,
		/// 2000. All their keys use the singular "Time", as the Died family does.
		/// </summary>
		public static string VisitLostLord1TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitLostLord1TimeAchievement_Description");

		public static string VisitLostLord1TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitLostLord1TimeAchievement_Name");

		public static string VisitLostLord10TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitLostLord10TimeAchievement_Description");

		public static string VisitLostLord10TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitLostLord10TimeAchievement_Name");

		public static string VisitLostLord50TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitLostLord50TimeAchievement_Description");

		public static string VisitLostLord50TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitLostLord50TimeAchievement_Name");

		public static string VisitLostLord100TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitLostLord100TimeAchievement_Description");

		public static string VisitLostLord100TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitLostLord100TimeAchievement_Name");

		/// <summary>
		/// The Merchant keys follow the same pattern as LostLord: VisitMerchant, then the number,
		/// then TimeAchievement, then the suffix.
		/// </summary>
		public static string VisitMerchant1TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitMerchant1TimeAchievement_Description");

		public static string VisitMerchant1TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitMerchant1TimeAchievement_Name");

		public static string VisitMerchant10TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitMerchant10TimeAchievement_Description");

		public static string VisitMerchant10TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitMerchant10TimeAchievement_Name");

		public static string VisitMerchant100TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitMerchant100TimeAchievement_Description");

		public static string VisitMerchant100TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitMerchant100TimeAchievement_Name");

		/// <summary>
		/// Merchant steps up by factors of ten, from 1 to 1000, so its top key is
		/// VisitMerchant1000TimeAchievement.
		/// </summary>
		public static string VisitMerchant1000TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitMerchant1000TimeAchievement_Description");

		public static string VisitMerchant1000TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitMerchant1000TimeAchievement_Name");

		/// <summary>
		/// Overlord is the only visit family with a 25 step, so it has five pairs where LostLord
		/// and Merchant have four.
		/// </summary>
		public static string VisitOverlord1TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord1TimeAchievement_Description");

		public static string VisitOverlord1TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord1TimeAchievement_Name");

		public static string VisitOverlord10TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord10TimeAchievement_Description");

		public static string VisitOverlord10TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord10TimeAchievement_Name");

		public static string VisitOverlord25TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord25TimeAchievement_Description");

		public static string VisitOverlord25TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord25TimeAchievement_Name");

		public static string VisitOverlord50TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord50TimeAchievement_Description");

		public static string VisitOverlord50TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord50TimeAchievement_Name");

		public static string VisitOverlord100TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord100TimeAchievement_Description");

		public static string VisitOverlord100TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitOverlord100TimeAchievement_Name");

		/// <summary>
		/// The Regular family starts at 10, not 1, so this class has no
		/// VisitRegular1TimeAchievement key.
		/// </summary>
		public static string VisitRegular10TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular10TimeAchievement_Description");

		public static string VisitRegular10TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular10TimeAchievement_Name");

		public static string VisitRegular100TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular100TimeAchievement_Description");

		public static string VisitRegular100TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular100TimeAchievement_Name");

		public static string VisitRegular500TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular500TimeAchievement_Description");

		public static string VisitRegular500TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular500TimeAchievement_Name");

		public static string VisitRegular1000TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular1000TimeAchievement_Description");

		public static string VisitRegular1000TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular1000TimeAchievement_Name");

		public static string VisitRegular2000TimeAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular2000TimeAchievement_Description");

		public static string VisitRegular2000TimeAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("VisitRegular2000TimeAchievement_Name");

		/// <summary>
		/// Cleared10Levels through Cleared1000Levels (10, 50, 100, 200, 500, 1000) are separate
		/// keys from the ClearedAllLevels family above; the text right after Cleared is what tells
		/// them apart.
		/// </summary>
		public static string Cleared10LevelsAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared10LevelsAchievement_Description");

		public static string Cleared10LevelsAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared10LevelsAchievement_Name");

		public static string Cleared50LevelsAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared50LevelsAchievement_Description");

		public static string Cleared50LevelsAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared50LevelsAchievement_Name");

		public static string Cleared100LevelsAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared100LevelsAchievement_Description");

		public static string Cleared100LevelsAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared100LevelsAchievement_Name");

		public static string Cleared200LevelsAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared200LevelsAchievement_Description");

		public static string Cleared200LevelsAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared200LevelsAchievement_Name");

		public static string Cleared500LevelsAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared500LevelsAchievement_Description");

		public static string Cleared500LevelsAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared500LevelsAchievement_Name");

		public static string Cleared1000LevelsAchievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared1000LevelsAchievement_Description");

		public static string Cleared1000LevelsAchievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared1000LevelsAchievement_Name");

		/// <summary>
		/// The last family, PerksUnlocked, puts its count after the noun (5, 10, 25, 50, 80) and
		/// closes the 180 getters. Any new achievement added below needs both a _Description and a
		/// _Name getter to keep the pairing the rest of the file follows.
		/// </summary>
		public static string PerksUnlocked5Achievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked5Achievement_Description");

		public static string PerksUnlocked5Achievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked5Achievement_Name");

		public static string PerksUnlocked10Achievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked10Achievement_Description");

		public static string PerksUnlocked10Achievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked10Achievement_Name");

		public static string PerksUnlocked25Achievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked25Achievement_Description");

		public static string PerksUnlocked25Achievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked25Achievement_Name");

		public static string PerksUnlocked50Achievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked50Achievement_Description");

		public static string PerksUnlocked50Achievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked50Achievement_Name");

		/// <summary>
		/// 80 is the highest perk key here. A larger tier would need new getters and matching
		/// resource entries, since this class never builds keys from numbers at run time.
		/// </summary>
		public static string PerksUnlocked80Achievement_Description => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked80Achievement_Description");

		public static string PerksUnlocked80Achievement_Name => Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("PerksUnlocked80Achievement_Name");
	}
}
