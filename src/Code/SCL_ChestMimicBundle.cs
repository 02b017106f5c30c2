/*
 * Builds a BepInEx plugin for Valheim on top of Jotunn. It loads one asset bundle embedded in the
 * DLL and turns its prefabs into status effects, ragdolls, sound prefabs, items, buildable chest
 * pieces, mimic creatures with drop tables, and spawner prefabs. It then hooks Jotunn events to
 * put mimic spawners and treasure chests inside vanilla location prefabs, and can add three new
 * location types. Awake binds the config first and registers nothing when the mod is disabled.
 * Otherwise it calls the Add methods in a fixed order, and every method after LoadBundle reads the
 * shared MimicAssets bundle and the shared name arrays. Each method wraps its whole body in one
 * try/catch, so a failure logs a warning, skips the rest of that method, and lets the next one
 * run.
 */
using BepInEx;
using BepInEx.Configuration;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using Jotunn.Extensions;
using CynerelAssembly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = System.Random;
using ChestsAndThings;

namespace ChestsAndThings
{
    /// <summary>
    /// BepInIncompatibility stops BepInEx from loading this plugin when the named plugin is
    /// present. NetworkCompatibility makes Jotunn require the mod on the server and on every
    /// client, comparing versions down to the minor part, so 1.0.x peers accept each other but a
    /// 1.1.0 peer is refused. The hard dependency makes BepInEx load Jotunn first, and every
    /// manager call in this class relies on that.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInIncompatibility("Azumatt.AzuDevMod")]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]
    [BepInDependency(Jotunn.Main.ModGuid, BepInDependency.DependencyFlags.HardDependency)]
    public class MimicBundle : BaseUnityPlugin
    {
        /// <summary>
        /// BepInEx uses this GUID to identify the plugin and to name its config file. Changing it
        /// makes BepInEx start a fresh config file with default values and breaks dependency
        /// lookups that use the old id.
        /// </summary>
        public const string PluginGUID = "cynerel.ChestsAndThings";
        public const string PluginName = "Chests And Things";
        /// <summary>
        /// Jotunn compares this version between peers under the Minor strictness above, so raising
        /// the middle number makes peers with older builds incompatible, while raising only the
        /// last number does not.
        /// </summary>
        public const string PluginVersion = "1.0.0";

        /// <summary>
        /// LoadBundle sets this once. If LoadBundle throws, it stays null, and every later
        /// LoadAsset call on it raises a NullReferenceException that the calling method's own catch
        /// logs as a warning.
        /// </summary>
        public AssetBundle MimicAssets;

        // Add Config Parameters Here



        public ConfigEntry<bool> ModEnable;
        /// <summary>
        /// This entry is read at each logging point rather than cached, so a value that changes
        /// later (for example through config sync) affects logging from then on. It does not gate
        /// the success messages in AddDoTEffects or the warnings for missing vanilla locations;
        /// those always print.
        /// </summary>
        public ConfigEntry<bool> LoggingEnable;
        /// <summary>
        /// Read only once, in Awake, to decide whether AddLocations is subscribed. Changing it
        /// while the game runs has no effect until the next start. The mimic spawners and treasure
        /// chests placed into vanilla locations do not depend on it.
        /// </summary>
        public ConfigEntry<bool> locationsEnable;
        /// <summary>
        /// Read only inside AddPieces, which runs once from Awake. Pieces already registered keep
        /// the category they were given, even if this entry changes later through sync or a config
        /// manager.
        /// </summary>
        public ConfigEntry<bool> CustomCategoryEnable;

        // End Config Values

        public CustomLocalization LocalMimic;
        /// <summary>
        /// Holds the build-menu category string that every PieceConfig in AddPieces receives. The
        /// top of AddPieces assigns it before any piece is built, so it is never read while unset.
        /// </summary>
        private string pieceCategory;

        /// <summary>
        /// Binds the four admin-only boolean toggles and subscribes a listener that only logs
        /// Jotunn's config synchronization events. Awake calls this before anything else, because
        /// the very next statement there reads ModEnable.Value. Warnings go through the BepInEx
        /// logger, which works even before Jotunn is ready.
        /// </summary>
        public void CreateConfigurationValues()
        {
            try
            {
                // With this flag on, BepInEx writes the config file every time an entry's value is
                // set, instead of waiting for an explicit Save call. This covers values changed
                // through a config manager at runtime.
                Config.SaveOnConfigSet = true;

                // Bind returns the stored value when this section and key already exist in the
                // file, and writes the default otherwise. IsAdminOnly is the Jotunn attribute that
                // lets only admins change the entry and pushes the server's value to clients. In
                // multiplayer, a client's local file therefore does not decide these toggles.
                ModEnable = Config.Bind("0 Chests and Things", "Enable", true,
                    new ConfigDescription("Admin only, Enables this mod", null,
                        new ConfigurationManagerAttributes { IsAdminOnly = true }));

                // Follows the same pattern as the entry above. Every section uses the key Enable,
                // so only the numbered section names keep the four entries apart in the file;
                // renaming a section orphans the stored value and falls back to the default.
                LoggingEnable = Config.Bind("1 Logging", "Enable", true,
                    new ConfigDescription("Admin only, Enables logging", null,
                        new ConfigurationManagerAttributes { IsAdminOnly = true }));

                // Defaults to true. Awake reads it once to decide whether AddLocations runs at
                // all.
                locationsEnable = Config.Bind("2 New Locations", "Enable", true,
                   new ConfigDescription("Admin only, Enable new Locations in the first 6 Biomes, requires the use of genloc console command on existing worlds.", null,
                       new ConfigurationManagerAttributes { IsAdminOnly = true }));

                // Defaults to false, which puts the chest pieces under the vanilla Furniture tab.
                // True gives them their own tab (see AddPieces).
                CustomCategoryEnable = Config.Bind("3 Custom Category", "Enable", false,
                    new ConfigDescription("Admin only, Use a custom category for pieces added by this mod", null,
                        new ConfigurationManagerAttributes { IsAdminOnly = true }));

                // The handler only writes a log line. It does not re-run any registration, so
                // synced values reach only code that reads the entries afterwards, such as the
                // LoggingEnable checks inside the location handlers.
                SynchronizationManager.OnConfigurationSynchronized += (obj, attr) =>
                {
                    // Jotunn sets InitialSynchronization on the first sync after a connection is
                    // made. Any later event means an admin changed a synced value during the
                    // session.
                    if (attr.InitialSynchronization)
                    {
                        Jotunn.Logger.LogMessage("Initial Config sync event received for Chests and Thing's");
                    }
                    else
                    {
                        Jotunn.Logger.LogMessage("Config sync event received for Chests and Thing's");
                    }
                };

            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding configuration values: {e}");
            }
        }

        // End Config Values

        void Awake()
        {

            // This call must come first: the next line dereferences ModEnable, which is assigned
            // only inside CreateConfigurationValues.
            CreateConfigurationValues();
            // Read once here. With the mod disabled, nothing is loaded, registered or subscribed,
            // so the plugin contributes no content and turning the option back on needs a restart.
            if (ModEnable.Value)
            {
                if (LoggingEnable.Value)
                {
                    Logger.LogWarning("Logging is enabled in the config.");
                }
                // Localization does not touch the bundle, so its place before LoadBundle is free
                // to change. Every call from LoadBundle downward depends on MimicAssets.
                AddLocalization();
                // Every Add call after this reads MimicAssets. Moving any of them above this line
                // makes it throw on a null bundle and log a warning instead of registering
                // anything.
                LoadBundle();

                // Supporting prefabs are registered first, then items, pieces, treasure chests,
                // creatures and spawners. Each call catches its own exceptions, so one failing
                // method does not stop the ones after it.
                AddDoTEffects();
                AddRagdolls();
                AddSFX();
                AddItems();
                AddPieces();
                AddTreasureChests();

                // Creatures are split by size into three methods. Each method's single try covers
                // its three variants, so an exception in one variant skips only the remaining
                // variants of that size.
                AddSmallMimicMonsters();
                AddMediumMimicMonsters();
                AddLargeMimicMonsters();

                // Spawner prefabs are registered here with PrefabManager. The location handlers
                // below still load the mimic spawner assets straight from the bundle by the same
                // names.
                AddMimicSpawners();


                // These handlers run later, when Jotunn raises the event once vanilla locations
                // exist, and each unsubscribes itself on its first run. Event handlers run in
                // subscription order, so AddMimicsToLocations runs before
                // AddTreasureChestsToLocations. Both add objects to AbandonedLogCabin02 at
                // different offsets.
                ZoneManager.OnVanillaLocationsAvailable += AddMimicsToLocations;
                ZoneManager.OnVanillaLocationsAvailable += AddTreasureChestsToLocations;
                // Subscribed only when the option is on. With it off, AddLocations never runs and
                // none of its three location types is registered for world generation.
                if (locationsEnable.Value) ZoneManager.OnVanillaLocationsAvailable += AddLocations;
                // Waits for vanilla prefabs because FixSFX copies a setting from a vanilla sound
                // prefab. This handler does not unsubscribe, so it runs again on every raise,
                // which just reassigns the same mixer group.
                PrefabManager.OnVanillaPrefabsAvailable += FixSFX;
            }


        }

        /// <summary>
        /// Loads the bundle named mimic from the resources embedded in this assembly into
        /// MimicAssets. Any exception is logged and leaves the field null. Nothing here checks for
        /// a null result, so a failure only shows up when later methods log their own warnings.
        /// </summary>
        public void LoadBundle()
        {
            try
            {
                // GetExecutingAssembly is this plugin's own DLL, so Jotunn searches its manifest
                // resources for the bundle. The bundle has to be embedded there under a name
                // Jotunn can match to mimic.
                MimicAssets = AssetUtils.LoadAssetBundleFromResources("mimic", Assembly.GetExecutingAssembly());
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while loading bundles: {e}");
            }
        }

        /// <summary>
        /// Adds English display strings for the status effects, creatures, items, chest pieces and
        /// treasure chests through a CustomLocalization that Jotunn hands to this mod. It does not
        /// depend on the bundle, so it still works if LoadBundle later fails.
        /// </summary>
        public void AddLocalization()
        {
            try
            {
                // GetLocalization returns the CustomLocalization instance Jotunn keeps for this
                // mod. It is stored in LocalMimic, although this class adds all of its text in
                // this one call.
                LocalMimic = LocalizationManager.Instance.GetLocalization();
                string English = "English";
                // AddTranslation takes the language by ref, hence the local variable rather than a
                // literal. Keys are lower case and end in _ah. Many keys share display text: all
                // ten creature keys show Mimic, and each treasure chest key reuses the name of the
                // matching buildable chest. Adding another prefab with a new key means adding an
                // entry here. Keys in a collection initializer must be unique, or the Dictionary
                // throws and the catch logs it.
                LocalMimic.AddTranslation(ref English, new Dictionary<string, string>{


                    { "effect_mimicbite_tooltip_ah", "You are suffering periodic damage from an injury." },
                    { "effect_mimicbite_ah", "Mimic Bite" },
                    { "effect_mimicbitelarge_ah", "Mimic Bite" },
                    { "effect_mimicbitemedium_ah", "Mimic Bite" },

                    { "enemy_mimic_extralarge_ah", "Mimic" },
                    { "enemy_mimic_ornatelarge_ah", "Mimic" },
                    { "enemy_mimic_ironlarge_ah", "Mimic" },
                    { "enemy_mimic_simplelarge_ah", "Mimic" },
                    { "enemy_mimic_ornatemedium_ah", "Mimic" },
                    { "enemy_mimic_ironmedium_ah", "Mimic" },
                    { "enemy_mimic_simplemedium_ah", "Mimic" },
                    { "enemy_mimic_ornatesmall_ah", "Mimic" },
                    { "enemy_mimic_ironsmall_ah", "Mimic" },
                    { "enemy_mimic_simplesmall_ah", "Mimic" },
                    
                    { "item_schematic_smallchest_ah", "Schematic: Small Chest" },
                    { "item_schematic_smallchest_desc_ah", "A Schematic to make a Small Chest" },

                    { "item_schematic_mediumchest_ah", "Schematic: Medium Chest" },
                    { "item_schematic_mediumchest_desc_ah", "A Schematic to make a Medium Chest" },

                    { "item_schematic_largechest_ah", "Schematic: Large Chest" },
                    { "item_schematic_largechest_desc_ah", "A Schematic to make a Large Chest" },

                    { "item_schematic_extralargechest_ah", "Schematic: Extra Large Chest" },
                    { "item_schematic_extralargechest_desc_ah", "A Schematic to make a Extra Large Chest" },

                    { "item_hero_silvercoin_ah", "Silver Dabloon" },
                    { "item_hero_silvercoin_desc_ah", "Merchant's covet this item, guard it with your life!" },
                    { "item_hero_obsidiancoin_ah", "Obsidian Dabloon" },
                    { "item_hero_obsidiancoin_desc_ah", "Merchant's covet this item, guard it with your life!" },
                    { "item_hero_goldcoin_ah", "Gold Dabloon" },
                    { "item_hero_goldcoin_desc_ah", "Merchant's covet this item, guard it with your life!" },
                    { "item_hero_crystal_ah", "Uncut Gemstone" },
                    { "item_hero_crystal_desc_ah", "Merchant's covet this item, guard it with your life!" },
                    
                    { "item_emerald_ah", "Emerald" },
                    { "item_emerald_desc_ah", "A valuable gemstone" },
                    { "item_amethyst_ah", "Amethyst" },
                    { "item_amethyst_desc_ah", "A valuable gemstone" },
                    { "item_sapphire_ah", "Sapphire" },
                    { "item_sapphire_desc_ah", "A valuable gemstone" },
                    { "item_amuletceltic_ah", "Celetic Medallion" },
                    { "item_amuletceltic_desc_ah", "A piece of valuable Jewellery" },
                    { "item_amuletonyx_ah", "Onyx Medallion" },
                    { "item_amuletonyx_desc_ah", "A piece of valuable Jewellery" },
                    { "item_amuletamythest_ah", "Amethyst Medallion" },
                    { "item_amuletamythest_desc_ah", "A piece of valuable Jewellery" },
                    { "item_ringcopper_ah", "Copper Ring" },
                    { "item_ringcopper_desc_ah", "My Precious! O my Precious!" },
                    { "item_ringgold_ah", "Gold Ring" },
                    { "item_ringgold_desc_ah", "Precious, precious, precious!" },
                    { "item_ringsilver_ah", "Silver Ring" },
                    { "item_ringsilver_desc_ah", "My Precious!" },


                    { "piece_chest_extra_large_ah", "Extra Large Chest" },

                    { "piece_chest_large_ornate_ah", "Large Ornate Chest" },
                    { "piece_chest_large_iron_ah", "Large Strong Chest" },
                    { "piece_chest_large_simple_ah", "Large Chest" },

                    { "piece_chest_medium_ornate_ah", "Medium ornate Chest" },
                    { "piece_chest_medium_iron_ah", "Medium Strong Chest" },
                    { "piece_chest_medium_simple_ah", "Medium Chest" },

                    { "piece_chest_small_ornate_ah", "Small Ornate Chest" },
                    { "piece_chest_small_iron_ah", "Small Strong Chest" },
                    { "piece_chest_small_simple_ah", "Small Chest" },

                    { "piece_chest_treasure_extra_large_ah", "Extra Large Chest" },

                    { "piece_chest_treasure_large_ornate_ah", "Large Ornate Chest" },
                    { "piece_chest_treasure_large_iron_ah", "Large Strong Chest" },
                    { "piece_chest_treasure_large_simple_ah", "Large Chest" },

                    { "piece_chest_treasure_medium_ornate_ah", "Medium ornate Chest" },
                    { "piece_chest_treasure_medium_iron_ah", "Medium Strong Chest" },
                    { "piece_chest_treasure_medium_simple_ah", "Medium Chest" },

                    { "piece_chest_treasure_small_ornate_ah", "Small Ornate Chest" },
                    { "piece_chest_treasure_small_iron_ah", "Small Strong Chest" },
                    { "piece_chest_treasure_small_simple_ah", "Small Chest" },

                });
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Localication: {e}");

            }
        }

        /// <summary>
        /// Loads each name in dotEffectList as an SE_DoT_HS asset and registers it with Jotunn's
        /// ItemManager as a status effect. The try sits outside the loop, so if one name fails, the
        /// names after it are not registered. Unlike the other Add methods, the success message
        /// here prints whatever LoggingEnable is set to.
        /// </summary>
        public void AddDoTEffects()
        {
            try
            {
                foreach (string dotName in dotEffectList)
                {
                    SE_DoT_HS DoT = MimicAssets.LoadAsset<SE_DoT_HS>(dotName);
                    // The true argument is Jotunn's reference-resolving flag. It asks Jotunn to
                    // replace mock references inside the asset with the matching vanilla objects
                    // once those exist.
                    CustomStatusEffect customDoT = new CustomStatusEffect(DoT, true);
                    ItemManager.Instance.AddStatusEffect(customDoT);
                    Logger.LogMessage("Added: " + dotName + " to the Status Effect database");
                }
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding DoT Effects: {e}");
            }
        }


        /// <summary>
        /// Wraps every prefab named in itemList as a CustomItem and adds it to Jotunn's item
        /// database. The list mixes the creature attack prefabs with the schematics, gems,
        /// jewellery and hero coins, so attacks are registered the same way as loot. The drop
        /// tables and piece requirements below name these same prefabs, so they depend on this
        /// method succeeding.
        /// </summary>
        private void AddItems()
        {
            try
            {
                // One try surrounds the whole loop. An exception on any name leaves every later
                // name in itemList unregistered, so the list order decides which items survive a
                // bad entry; the attack prefabs come first.
                foreach (string itemName in itemList)
                {
                    GameObject item = MimicAssets.LoadAsset<GameObject>(itemName);
                    CustomItem customItem = new CustomItem(item, true);
                    ItemManager.Instance.AddItem(customItem);
                    // The per-item message is optional, but a failure always reaches the catch
                    // below, which logs unconditionally.
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + itemName + " to the Item database");
                }

            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding item prefabs: {e}");
            }
        }

        /// <summary>
        /// Registers each name in ragdollList as a network prefab through PrefabManager, with
        /// reference resolving on as for items. The single outer try stops at the first failing
        /// name, like the other list loops.
        /// </summary>
        private void AddRagdolls()
        {
            try
            {
                foreach (string ragdName in ragdollList)
                {
                    GameObject ragd = MimicAssets.LoadAsset<GameObject>(ragdName);
                    CustomPrefab customRagd = new CustomPrefab(ragd, true);
                    PrefabManager.Instance.AddPrefab(customRagd);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + ragdName + " to the Object database");
                }
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Ragdolls: {e}");
            }
        }

        /// <summary>
        /// Registers the sound prefabs from sfxList with reference resolving off, so Jotunn leaves
        /// their references as authored. Their audio mixer group is assigned later by FixSFX, which
        /// looks up these same names once vanilla prefabs are available.
        /// </summary>
        private void AddSFX()
        {
            try
            {
                foreach (string sfxName in sfxList)
                {
                    GameObject sfx = MimicAssets.LoadAsset<GameObject>(sfxName);
                    CustomPrefab customSFX = new CustomPrefab(sfx, false);
                    PrefabManager.Instance.AddPrefab(customSFX);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + sfxName + " to the Object database");
                }
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding sfx prefabs: {e}");
            }
        }

        /// <summary>
        /// Registers the plain treasure chest prefabs with PrefabManager. These are separate from
        /// the buildable chest pieces in AddPieces. AddTreasureChestsToLocations places some of
        /// them into vanilla locations, loading them by the same names from the bundle.
        /// </summary>
        private void AddTreasureChests()
        {
            try
            {
                foreach (string chestName in treasureChestList)
                {
                    GameObject chest = MimicAssets.LoadAsset<GameObject>(chestName);
                    CustomPrefab customChest = new CustomPrefab(chest, true);
                    PrefabManager.Instance.AddPrefab(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + chestName + " to the Object database");
                }
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Treasure Chests prefabs: {e}");
            }
        }

        /// <summary>
        /// Registers up to ten buildable chests on the hammer's piece table. Each follows the same
        /// steps: load the prefab, skip it with an optional warning if missing, otherwise wrap it
        /// with a PieceConfig and add it. Simple chests cost FineWood and iron chests cost Iron in
        /// equal amounts, both plus gold and silver hero coins. Ornate and extra large chests cost
        /// crystal coins, emeralds and Silver. Every chest also needs one schematic of its size,
        /// and that schematic is a mimic drop.
        /// </summary>
        private void AddPieces()
        {
            try
            {
                // Decided once per run. With the option on, the pieces go to a tab named Mimic
                // Chests, which Jotunn adds because it is not a vanilla category; otherwise they
                // join Furniture. Pieces already added do not move if the option changes later.
                if (CustomCategoryEnable.Value)
                {
                    pieceCategory = "Mimic Chests";
                }
                else
                {
                    pieceCategory = "Furniture";
                }

                // Unity's LoadAsset returns null when the bundle holds no GameObject under this
                // name. The next check relies on that rather than on an exception.
                GameObject Chest_SimpleSmall = MimicAssets.LoadAsset<GameObject>("Chest_SimpleSmall_AH");
                // Unity's object truth test is false for null, so a missing asset falls through to
                // the else branch instead of throwing. The remaining chests are still attempted.
                if (Chest_SimpleSmall)
                {
                    // Recover = true on every requirement gives the resources back when the built
                    // piece is deconstructed. Worked cost for this chest: 1 small schematic, 20
                    // gold coins, 5 silver coins and 10 FineWood. The medium and large simple
                    // chests raise the last three to 30/10/15 and 40/15/20.
                    CustomPiece customChest = new CustomPiece(Chest_SimpleSmall, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_SmallChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroGoldCoin_AH", Amount = 20, Recover = true },
                            new RequirementConfig { Item = "Item_HeroSilverCoin_AH", Amount = 5, Recover = true },
                            new RequirementConfig { Item = "FineWood", Amount = 10, Recover = true }
                        },
                    });
                    // AddPiece hands the piece to Jotunn, which inserts it into the named piece
                    // table once the game's tables exist. This method does not need to wait for
                    // that.
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_SimpleSmall.name + " to the Piece table");

                }
                else
                {
                    // Missing prefabs are reported only with logging on. With LoggingEnable off, a
                    // chest can be absent from the build menu with no message in the log.
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_SimpleSmall_AH to the Piece table");
                }

                // Iron variant: same schematic and coin amounts as the simple small chest, with
                // Iron replacing FineWood at the same 10 units.
                GameObject Chest_IronSmall = MimicAssets.LoadAsset<GameObject>("Chest_IronSmall_AH");

                if (Chest_IronSmall)
                {
                    CustomPiece customChest = new CustomPiece(Chest_IronSmall, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_SmallChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroGoldCoin_AH", Amount = 20, Recover = true },
                            new RequirementConfig { Item = "Item_HeroSilverCoin_AH", Amount = 5, Recover = true },
                            new RequirementConfig { Item = "Iron", Amount = 10, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_IronSmall.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_IronSmall_AH to the Piece table");
                }
                // Ornate chests drop the gold, silver and wood costs in favour of 20
                // Item_HeroCrystal_AH, 10 Item_Emerald_AH and 10 Silver besides the schematic.
                // Both modded items are in itemList and both appear in mimic drop tables.
                GameObject Chest_OrnateSmall = MimicAssets.LoadAsset<GameObject>("Chest_OrnateSmall_AH");
                if (Chest_OrnateSmall)
                {
                    CustomPiece customChest = new CustomPiece(Chest_OrnateSmall, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_SmallChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroCrystal_AH", Amount = 20, Recover = true },
                            new RequirementConfig { Item = "Item_Emerald_AH", Amount = 10, Recover = true },
                            new RequirementConfig { Item = "Silver", Amount = 10, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_OrnateSmall.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_OrnateSmall_AH to the Piece table");
                }

                // Medium chests need the medium schematic with higher amounts: 30 gold coins, 10
                // silver coins and 15 FineWood.
                GameObject Chest_SimpleMedium = MimicAssets.LoadAsset<GameObject>("Chest_SimpleMedium_AH");
                if (Chest_SimpleMedium)
                {
                    CustomPiece customChest = new CustomPiece(Chest_SimpleMedium, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_MediumChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroGoldCoin_AH", Amount = 30, Recover = true },
                            new RequirementConfig { Item = "Item_HeroSilverCoin_AH", Amount = 10, Recover = true },
                            new RequirementConfig { Item = "FineWood", Amount = 15, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_SimpleMedium.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_SimpleMedium_AH to the Piece table");
                }
                // Same as the simple medium chest with 15 Iron in place of FineWood.
                GameObject Chest_IronMedium = MimicAssets.LoadAsset<GameObject>("Chest_IronMedium_AH");
                if (Chest_IronMedium)
                {
                    CustomPiece customChest = new CustomPiece(Chest_IronMedium, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_MediumChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroGoldCoin_AH", Amount = 30, Recover = true },
                            new RequirementConfig { Item = "Item_HeroSilverCoin_AH", Amount = 10, Recover = true },
                            new RequirementConfig { Item = "Iron", Amount = 15, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_IronMedium.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_IronMedium_AH to the Piece table");
                }
                // Ornate medium: 30 crystal coins, 10 emeralds and 15 Silver. The emerald count
                // stays at 10, the same as the small ornate chest.
                GameObject Chest_OrnateMedium = MimicAssets.LoadAsset<GameObject>("Chest_OrnateMedium_AH");
                if (Chest_OrnateMedium)
                {
                    CustomPiece customChest = new CustomPiece(Chest_OrnateMedium, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_MediumChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroCrystal_AH", Amount = 30, Recover = true },
                            new RequirementConfig { Item = "Item_Emerald_AH", Amount = 10, Recover = true },
                            new RequirementConfig { Item = "Silver", Amount = 15, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_OrnateMedium.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_OrnateMedium_AH to the Piece table");
                }
                // Large chests need the large schematic plus 40 gold coins, 15 silver coins and 20
                // FineWood.
                GameObject Chest_SimpleLarge = MimicAssets.LoadAsset<GameObject>("Chest_SimpleLarge_AH");
                if (Chest_SimpleLarge)
                {
                    CustomPiece customChest = new CustomPiece(Chest_SimpleLarge, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_LargeChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroGoldCoin_AH", Amount = 40, Recover = true },
                            new RequirementConfig { Item = "Item_HeroSilverCoin_AH", Amount = 15, Recover = true },
                            new RequirementConfig { Item = "FineWood", Amount = 20, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_SimpleLarge.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_SimpleLarge_AH to the Piece table");
                }
                // Same as the simple large chest with 20 Iron in place of FineWood.
                GameObject Chest_IronLarge = MimicAssets.LoadAsset<GameObject>("Chest_IronLarge_AH");
                if (Chest_IronLarge)
                {
                    CustomPiece customChest = new CustomPiece(Chest_IronLarge, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_LargeChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroGoldCoin_AH", Amount = 40, Recover = true },
                            new RequirementConfig { Item = "Item_HeroSilverCoin_AH", Amount = 15, Recover = true },
                            new RequirementConfig { Item = "Iron", Amount = 20, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_IronLarge.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_IronLarge_AH to the Piece table");
                }
                // Ornate large: 35 crystal coins, 15 emeralds and 20 Silver. The crystal cost
                // climbs by only 5 from the medium ornate chest, where the step from small to
                // medium was 10.
                GameObject Chest_OrnateLarge = MimicAssets.LoadAsset<GameObject>("Chest_OrnateLarge_AH");
                if (Chest_OrnateLarge)
                {
                    CustomPiece customChest = new CustomPiece(Chest_OrnateLarge, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_LargeChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroCrystal_AH", Amount = 35, Recover = true },
                            new RequirementConfig { Item = "Item_Emerald_AH", Amount = 15, Recover = true },
                            new RequirementConfig { Item = "Silver", Amount = 20, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_OrnateLarge.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_OrnateLarge_AH to the Piece table");
                }
                // Extra large has a single variant and its own schematic, and it is the most
                // expensive chest: 50 crystal coins, 25 emeralds and 25 Silver.
                GameObject Chest_ExtraLarge = MimicAssets.LoadAsset<GameObject>("Chest_ExtraLarge_AH");
                if (Chest_ExtraLarge)
                {
                    CustomPiece customChest = new CustomPiece(Chest_ExtraLarge, true, new PieceConfig
                    {
                        PieceTable = "_HammerPieceTable",
                        Category = pieceCategory,
                        Requirements = new[]
                       {
                            new RequirementConfig { Item = "Item_Schematic_ExtraLargeChest_AH", Amount = 1, Recover = true },
                            new RequirementConfig { Item = "Item_HeroCrystal_AH", Amount = 50, Recover = true },
                            new RequirementConfig { Item = "Item_Emerald_AH", Amount = 25, Recover = true },
                            new RequirementConfig { Item = "Silver", Amount = 25, Recover = true }
                        },
                    });
                    PieceManager.Instance.AddPiece(customChest);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Chest_ExtraLarge.name + " to the Piece table");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Chest_ExtraLarge_AH to the Piece table");
                }

            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding chests: {e}");
            }
        }

        /// <summary>
        /// Registers the three small mimic creatures, each with its own drop table. Each DropConfig
        /// is rolled separately against its Chance, a fraction from 0 to 1, so one kill can yield
        /// several entries. With LevelMultiplier off, a higher creature level does not scale the
        /// amounts. With OnePerPlayer off, the amount comes from the Min and Max range rather than
        /// the number of players.
        /// </summary>
        private void AddSmallMimicMonsters()
        {
            try
            {
                GameObject Mimic_SimpleSmall = MimicAssets.LoadAsset<GameObject>("Mimic_SimpleSmall_AH");
                if (Mimic_SimpleSmall)
                {
                    // The simple small mimic has the widest table of the small size: gems, rings
                    // and amulets on top of the shared coins and vanilla valuables. Coins have
                    // chance 1, so every kill drops between 2 and 12. The small schematic drops at
                    // 0.1 here, and at 0.15 and 0.2 for the iron and ornate variants. Item names
                    // must match itemList exactly, including the spelling Item_AmulateCeltic_AH.
                    CustomCreature customMimic = new CustomCreature(Mimic_SimpleSmall, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Item_Amethyst_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Emerald_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Sapphire_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingCopper_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingGold_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingSilver_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmulateCeltic_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletAmythest_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletOnyx_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 2, MaxAmount = 12, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_SmallChest_AH" , Chance = 0.1f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    // AddCreature registers the prefab and its drop table with Jotunn. The config
                    // sets no spawn rules, so these mimics appear only through the spawner prefabs
                    // and location placements.
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_SimpleSmall.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_SimpleSmall_AH to the Object database");
                }
                // The iron small mimic has no gem, ring or amulet entries. It drops coins, the
                // vanilla valuables, the small schematic at 0.15 and hero coins, with gold coins
                // starting at 2 instead of 1.
                GameObject Mimic_IronSmall = MimicAssets.LoadAsset<GameObject>("Mimic_IronSmall_AH");
                if (Mimic_IronSmall)
                {
                    CustomCreature customMimic = new CustomCreature(Mimic_IronSmall, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 2, MaxAmount = 12, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_SmallChest_AH" , Chance = 0.15f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_IronSmall.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_IronSmall_AH to the Object database");
                }
                // The ornate small mimic matches the iron one except that the schematic rises to
                // 0.2 and an extra Item_HeroCrystal_AH entry drops 2 to 5 at 0.33. Crystal coins
                // are what the ornate chests cost.
                GameObject Mimic_OrnateSmall = MimicAssets.LoadAsset<GameObject>("Mimic_OrnateSmall_AH");
                if (Mimic_OrnateSmall)
                {
                    CustomCreature customMimic = new CustomCreature(Mimic_OrnateSmall, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 2, MaxAmount = 12, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_SmallChest_AH" , Chance = 0.2f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroCrystal_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 5, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_OrnateSmall.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_OrnateSmall_AH to the Object database");
                }

            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Mimic monsters: {e}");
            }
        }

        /// <summary>
        /// Medium mimics differ from small ones in two ways: Coins drop 8 to 32 instead of 2 to 12,
        /// and the schematic is the medium one. All three medium variants, iron included, carry the
        /// gem, ring and amulet entries.
        /// </summary>
        private void AddMediumMimicMonsters()
        {
            try
            {
                GameObject Mimic_SimpleMedium = MimicAssets.LoadAsset<GameObject>("Mimic_SimpleMedium_AH");
                if (Mimic_SimpleMedium)
                {
                    // Simple medium: schematic at 0.1, gold coins from 1 to 4.
                    CustomCreature customMimic = new CustomCreature(Mimic_SimpleMedium, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Item_Amethyst_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Emerald_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Sapphire_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingCopper_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingGold_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingSilver_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmulateCeltic_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletAmythest_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletOnyx_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 8, MaxAmount = 32, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_MediumChest_AH" , Chance = 0.1f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_SimpleMedium.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_SimpleMedium_AH to the Object database");
                }
                // Iron medium: schematic at 0.15, gold coins from 2 to 4. Apart from these two
                // entries, the table is the same as the simple medium one.
                GameObject Mimic_IronMedium = MimicAssets.LoadAsset<GameObject>("Mimic_IronMedium_AH");
                if (Mimic_IronMedium)
                {
                    CustomCreature customMimic = new CustomCreature(Mimic_IronMedium, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Item_Amethyst_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Emerald_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Sapphire_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingCopper_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingGold_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingSilver_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmulateCeltic_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletAmythest_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletOnyx_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 8, MaxAmount = 32, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_MediumChest_AH" , Chance = 0.15f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_IronMedium.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_IronMedium_AH to the Object database");
                }
                // Ornate medium: schematic at 0.2 plus the crystal coin entry, 2 to 5 at 0.33.
                GameObject Mimic_OrnateMedium = MimicAssets.LoadAsset<GameObject>("Mimic_OrnateMedium_AH");
                if (Mimic_OrnateMedium)
                {
                    CustomCreature customMimic = new CustomCreature(Mimic_OrnateMedium, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Item_Amethyst_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Emerald_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Sapphire_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingCopper_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingGold_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingSilver_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmulateCeltic_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletAmythest_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletOnyx_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 8, MaxAmount = 32, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_MediumChest_AH" , Chance = 0.2f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroCrystal_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 5, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_OrnateMedium.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_OrnateMedium_AH to the Object database");
                }

            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Mimic monsters: {e}");
            }
        }
        

        /// <summary>
        /// Large mimics follow the medium pattern with the large schematic, but their Coins entry
        /// is 2 to 12 like the small ones, not the 8 to 32 of the medium mimics.
        /// </summary>
        private void AddLargeMimicMonsters()
        {
            try
            {
                GameObject Mimic_SimpleLarge = MimicAssets.LoadAsset<GameObject>("Mimic_SimpleLarge_AH");
                if (Mimic_SimpleLarge)
                {
                    // Simple large: large schematic at 0.1, gold coins from 1 to 4.
                    CustomCreature customMimic = new CustomCreature(Mimic_SimpleLarge, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Item_Amethyst_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Emerald_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Sapphire_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingCopper_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingGold_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingSilver_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmulateCeltic_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletAmythest_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletOnyx_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 2, MaxAmount = 12, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_LargeChest_AH" , Chance = 0.1f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_SimpleLarge.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_SimpleLarge_AH to the Object database");
                }
                // Iron large: schematic at 0.15, gold coins from 2 to 4.
                GameObject Mimic_IronLarge = MimicAssets.LoadAsset<GameObject>("Mimic_IronLarge_AH");
                if (Mimic_IronLarge)
                {
                    CustomCreature customMimic = new CustomCreature(Mimic_IronLarge, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Item_Amethyst_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Emerald_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Sapphire_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingCopper_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingGold_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingSilver_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmulateCeltic_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletAmythest_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletOnyx_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 2, MaxAmount = 12, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_LargeChest_AH" , Chance = 0.15f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_IronLarge.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_IronLarge_AH to the Object database");
                }
                // Ornate large: schematic at 0.2 plus crystal coins from 2 to 5 at 0.33, the same
                // step-up the ornate small and medium variants get.
                GameObject Mimic_OrnateLarge = MimicAssets.LoadAsset<GameObject>("Mimic_OrnateLarge_AH");
                if (Mimic_OrnateLarge)
                {
                    CustomCreature customMimic = new CustomCreature(Mimic_OrnateLarge, true, new CreatureConfig
                    {
                        DropConfigs = new[]{
                            new DropConfig {Item =  "Item_Amethyst_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Emerald_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Sapphire_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingCopper_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingGold_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_RingSilver_AH" , Chance = 0.33f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmulateCeltic_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletAmythest_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_AmuletOnyx_AH" , Chance = 0.25f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Coins" , Chance = 1f, MinAmount = 2, MaxAmount = 12, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Amber" , Chance = 0.75f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "AmberPearl" , Chance = 0.66f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Ruby" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "SilverNecklace" , Chance = 0.33f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_Schematic_LargeChest_AH" , Chance = 0.2f, MinAmount = 1, MaxAmount = 1, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroSilverCoin_AH" , Chance = 0.5f, MinAmount = 1, MaxAmount = 2, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroGoldCoin_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 4, OnePerPlayer = false, LevelMultiplier = false},
                            new DropConfig {Item =  "Item_HeroCrystal_AH" , Chance = 0.33f, MinAmount = 2, MaxAmount = 5, OnePerPlayer = false, LevelMultiplier = false},
                        }
                    });
                    CreatureManager.Instance.AddCreature(customMimic);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + Mimic_OrnateLarge.name + " to the Object database");
                }
                else
                {
                    if (LoggingEnable.Value)
                        Logger.LogWarning("Failed to Add: Mimic_OrnateLarge_AH to the Object database");
                }

            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Mimic monsters: {e}");
            }
        }

        

        /// <summary>
        /// Prefab names that AddItems loads, in registration order. The attack entries come first,
        /// a Low and a High for each of the ten mimic kinds including ExtraLarge. Then come the
        /// four schematics, the gems and jewellery, and the four hero coins. These names are bundle
        /// asset names, and they must match the names used in the drop tables and piece
        /// requirements.
        /// </summary>
        public string[] itemList = {

                   "Attack_Mimic_ExtraLarge_Low_AH",
                   "Attack_Mimic_ExtraLarge_High_AH",
                   "Attack_Mimic_SimpleLarge_Low_AH",
                   "Attack_Mimic_SimpleLarge_High_AH",
                   "Attack_Mimic_OrnateLarge_Low_AH",
                   "Attack_Mimic_OrnateLarge_High_AH",
                   "Attack_Mimic_IronLarge_Low_AH",
                   "Attack_Mimic_IronLarge_High_AH",

                   "Attack_Mimic_SimpleMedium_Low_AH",
                   "Attack_Mimic_SimpleMedium_High_AH",
                   "Attack_Mimic_OrnateMedium_Low_AH",
                   "Attack_Mimic_OrnateMedium_High_AH",
                   "Attack_Mimic_IronMedium_Low_AH",
                   "Attack_Mimic_IronMedium_High_AH",

                   "Attack_Mimic_SimpleSmall_Low_AH",
                   "Attack_Mimic_SimpleSmall_High_AH",
                   "Attack_Mimic_OrnateSmall_Low_AH",
                   "Attack_Mimic_OrnateSmall_High_AH",
                   "Attack_Mimic_IronSmall_Low_AH",
                   "Attack_Mimic_IronSmall_High_AH",
                   


                   "Item_Schematic_SmallChest_AH",
                   "Item_Schematic_MediumChest_AH",
                   "Item_Schematic_LargeChest_AH",
                   "Item_Schematic_ExtraLargeChest_AH",

                   "Item_Amethyst_AH",
                   "Item_Emerald_AH",
                   "Item_Sapphire_AH",
                   "Item_AmulateCeltic_AH",
                   "Item_AmuletAmythest_AH",
                   "Item_AmuletOnyx_AH",
                   "Item_RingCopper_AH",
                   "Item_RingGold_AH",
                   "Item_RingSilver_AH",
                   "Item_HeroSilverCoin_AH",
                   "Item_HeroObsidianCoin_AH",
                   "Item_HeroGoldCoin_AH",
                   "Item_HeroCrystal_AH",
                   

        };

        /// <summary>
        /// Nine ragdolls, one for each size and material of mimic registered in this class. There
        /// is no extra large entry.
        /// </summary>
        public string[] ragdollList = {
            "Ragdoll_Mimic_IronLarge_AH",
            "Ragdoll_Mimic_OrnateLarge_AH",
            "Ragdoll_Mimic_SimpleLarge_AH",
            "Ragdoll_Mimic_IronMedium_AH",
            "Ragdoll_Mimic_OrnateMedium_AH",
            "Ragdoll_Mimic_SimpleMedium_AH",
            "Ragdoll_Mimic_IronSmall_AH",
            "Ragdoll_Mimic_OrnateSmall_AH",
            "Ragdoll_Mimic_SimpleSmall_AH",
        };

        /// <summary>
        /// Each name here is used twice. AddSFX registers it from the bundle, and FixSFX later
        /// looks it up in the prefab cache to set its mixer group, so a name added here goes
        /// through both steps.
        /// </summary>
        public string[] sfxList = {
            "SFX_MimicMetal_Alert_AH",
            "SFX_MimicMedium_Alert_AH",
            "SFX_Mimic_Idle_AH",
            "SFX_Mimic_Hit_AH",
            "SFX_Mimic_Footstep_AH",
            "SFX_Mimic_Death_AH",
            "SFX_Mimic_Cast_AH",
            "SFX_Mimic_Attack_AH",
            "SFX_Mimic_Alert_AH",
        };

        /// <summary>
        /// Nine treasure chests, one per size and material. The order only matters for which names
        /// are skipped if one fails inside AddTreasureChests' single try.
        /// </summary>
        public string[] treasureChestList = {
            "Chest_Treasure_IronSmall_AH",
            "Chest_Treasure_IronMedium_AH",
            "Chest_Treasure_IronLarge_AH",

            "Chest_Treasure_OrnateMedium_AH",
            "Chest_Treasure_OrnateLarge_AH",
            "Chest_Treasure_OrnateSmall_AH",

            "Chest_Treasure_SimpleSmall_AH",
            "Chest_Treasure_SimpleMedium_AH",
            "Chest_Treasure_SimpleLarge_AH",
        };

        /// <summary>
        /// Eighteen spawner prefabs: nine chest spawners and nine mimic spawners, one per size and
        /// material. AddMimicsToLocations uses only the Spawner_Mimic names and loads them from the
        /// bundle directly.
        /// </summary>
        public string[] spawnerList = {
            "Spawner_Chest_SimpleSmall_AH",
            "Spawner_Chest_IronSmall_AH",
            "Spawner_Chest_OrnateSmall_AH",
            "Spawner_Chest_SimpleMedium_AH",
            "Spawner_Chest_IronMedium_AH",
            "Spawner_Chest_OrnateMedium_AH",
            "Spawner_Chest_SimpleLarge_AH",
            "Spawner_Chest_IronLarge_AH",
            "Spawner_Chest_OrnateLarge_AH",

            "Spawner_Mimic_SimpleSmall_AH",
            "Spawner_Mimic_IronSmall_AH",
            "Spawner_Mimic_OrnateSmall_AH",
            "Spawner_Mimic_SimpleMedium_AH",
            "Spawner_Mimic_IronMedium_AH",
            "Spawner_Mimic_OrnateMedium_AH",
            "Spawner_Mimic_SimpleLarge_AH",
            "Spawner_Mimic_IronLarge_AH",
            "Spawner_Mimic_OrnateLarge_AH",
        };

        /// <summary>
        /// Three bite status effects, each loaded as SE_DoT_HS in AddDoTEffects. Their display keys
        /// are among those added in AddLocalization.
        /// </summary>
        public string[] dotEffectList = {
            "SE_MimicBite_HS",
            "SE_MimicBiteLarge_HS",
            "SE_MimicBiteMedium_HS",
        };
        /// <summary>
        /// Registers every name in spawnerList with PrefabManager, chest spawners and mimic
        /// spawners alike. Like the sound prefabs, they are added with reference resolving off.
        /// </summary>
        private void AddMimicSpawners()
        {
            try
            {
                foreach (string spawnerName in spawnerList)
                {
                    GameObject spawner = MimicAssets.LoadAsset<GameObject>(spawnerName);
                    CustomPrefab customSpawner = new CustomPrefab(spawner, false);
                    PrefabManager.Instance.AddPrefab(customSpawner);
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Added: " + spawnerName + " to the Object database");
                }
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Spawners: {e}");
            }
        }

        /// <summary>
        /// Puts one mimic spawner into each of 27 vanilla location prefabs. Simple small spawners
        /// go to three wood houses and Eikthyrnir. Iron small go to crypt, troll cave, Greydwarf
        /// and Black Forest sites. Ornate small go to the swamp sites and Bonemass. Simple medium
        /// go to mountain sites and Dragonqueen. Iron medium go to plains sites and GoblinKing.
        /// Ornate medium go to five Mistlands sites. No large spawner is used.
        /// </summary>
        private void AddMimicsToLocations()
        {
            try
            {
                // Unsubscribing first limits this handler to a single run. A later raise of the
                // event would otherwise instantiate a second spawner into the same location
                // prefabs.
                ZoneManager.OnVanillaLocationsAvailable -= AddMimicsToLocations;

                // Add Mimic Chest to Wood House
                ZoneSystem.ZoneLocation woodHouse01 = ZoneManager.Instance.GetZoneLocation("WoodHouse1");

                // GetZoneLocation gives null when no location of that name is registered, and the
                // else branch then warns whatever LoggingEnable is set to. The next blocks still
                // run, because they are not nested in this check.
                if (woodHouse01 != null)
                {

                    // The spawner is loaded from the bundle again in every block. If the asset
                    // were missing, the .gameObject access would throw, the outer catch would log
                    // it, and every location after this one would be skipped.
                    GameObject mimicObjectSmallChest01 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleSmall_AH");

                    // Instantiating with a parent makes the copy a child of the location's prefab.
                    // From then on it is part of that prefab and is created along with each
                    // instance of the location. The child keeps the asset name with (Clone)
                    // appended.
                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectSmallChest01.gameObject, woodHouse01.m_prefab.transform);
                    // localPosition is measured from the location root along the root's own axes.
                    // Here (-2, 0.5, 5) means 2 units toward negative X, half a unit up and 5
                    // units along Z, however the location is rotated when placed.
                    mimicInstance.transform.localPosition = new Vector3(-2f, 0.5f, 5);
                    // Concatenating a GameObject calls its ToString, which prints the object's
                    // name followed by its type in brackets.
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectSmallChest01 + " added to " + woodHouse01.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to WoodHouse1");
                }

                // Add Mimic Chest to Wood House
                ZoneSystem.ZoneLocation woodHouse04 = ZoneManager.Instance.GetZoneLocation("WoodHouse4");

                if (woodHouse04 != null)
                {

                    GameObject mimicObjectSmallChest04 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectSmallChest04.gameObject, woodHouse04.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0, 3.6f, -1.75f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectSmallChest04 + " added to " + woodHouse04.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to WoodHouse4");
                }
                // Add Mimic Chest to Wood House
                ZoneSystem.ZoneLocation woodHouse06 = ZoneManager.Instance.GetZoneLocation("WoodHouse6");

                if (woodHouse06 != null)
                {

                    GameObject mimicObjectSmallChest06 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectSmallChest06.gameObject, woodHouse06.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(1f, 0.5f, -1.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectSmallChest06 + " added to " + woodHouse06.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to WoodHouse6");
                }
                // Add Mimic Chest to Eikthyr
                ZoneSystem.ZoneLocation eikthyr = ZoneManager.Instance.GetZoneLocation("Eikthyrnir");

                if (eikthyr != null)
                {

                    GameObject mimicObjectSmallChestEik = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectSmallChestEik.gameObject, eikthyr.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0.5f, 0.5f, 10.5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectSmallChestEik + " added to " + eikthyr.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Eikthyrnir");
                }
                // Add Mimic Iron Chest to Crypt 3
                ZoneSystem.ZoneLocation crypt3 = ZoneManager.Instance.GetZoneLocation("Crypt3");

                if (crypt3 != null)
                {

                    // Iron small spawners start here, for Crypt3, GDKing, TrollCave02 and two
                    // runestones. The variable names mention a large chest, but the asset loaded
                    // is Spawner_Mimic_IronSmall_AH.
                    GameObject mimicObjectLargeChest3 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectLargeChest3.gameObject, crypt3.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0, 0.5f, 11);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectLargeChest3 + " added to " + crypt3.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Crypt3");
                }
                // Add Mimic Iron Chest to Grave King
                ZoneSystem.ZoneLocation gdKing = ZoneManager.Instance.GetZoneLocation("GDKing");

                if (gdKing != null)
                {

                    GameObject mimicObjectLargeChestK = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronSmall_AH");


                    // GDKing uses the same (0, 0.5, 11) offset as Crypt3 above.
                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectLargeChestK.gameObject, gdKing.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0, 0.5f, 11f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectLargeChestK + " added to " + gdKing.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to GDKing");
                }
                // Add Mimic Iron Chest to Trollcave 2
                ZoneSystem.ZoneLocation trollCave02 = ZoneManager.Instance.GetZoneLocation("TrollCave02");

                if (trollCave02 != null)
                {

                    GameObject mimicObjectLargeChestT = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronSmall_AH");


                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectLargeChestT.gameObject, trollCave02.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(-5, 0.5f, 4.50f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectLargeChestT + " added to " + trollCave02.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to TrollCave02");
                }
                // Add Mimic Iron Chest to Runestone_Greydwarfs
                ZoneSystem.ZoneLocation runeGreydwarfs = ZoneManager.Instance.GetZoneLocation("Runestone_Greydwarfs");

                if (runeGreydwarfs != null)
                {

                    GameObject mimicObjectIronChestGrey = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectIronChestGrey.gameObject, runeGreydwarfs.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0f, 0.5f, 1.5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectIronChestGrey + " added to " + runeGreydwarfs.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Runestone_Greydwarfs");
                }                // Add Mimic Iron Chest to Runestone_BlackForest
                // This block uses the same (0, 0.5, 1.5) offset as the Greydwarf runestone above,
                // so the two runestones get the spawner at the same spot relative to their roots.
                ZoneSystem.ZoneLocation runeBlackForest = ZoneManager.Instance.GetZoneLocation("Runestone_BlackForest");

                if (runeBlackForest != null)
                {

                    GameObject mimicObjectIronChestBF = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectIronChestBF.gameObject, runeBlackForest.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0f, 0.5f, 1.5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectIronChestBF + " added to " + runeBlackForest.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Runestone_BlackForest");
                }
                // Add Mimic Chest to Sunken Crypt 4
                ZoneSystem.ZoneLocation sunkCrypt4 = ZoneManager.Instance.GetZoneLocation("SunkenCrypt4");

                // Ornate small spawners go to SunkenCrypt4, SwampRuin1, Runestone_Draugr and
                // Bonemass.
                if (sunkCrypt4 != null)
                {

                    GameObject mimicObjectOrnateSmallChest4 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateSmallChest4.gameObject, sunkCrypt4.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0, 0.5f, 8.5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateSmallChest4 + " added to " + sunkCrypt4.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to SunkenCrypt4");
                }
                // Add Mimic Chest to Swamp Ruin 1
                ZoneSystem.ZoneLocation swampRuin01 = ZoneManager.Instance.GetZoneLocation("SwampRuin1");

                if (swampRuin01 != null)
                {

                    GameObject mimicObjectOrnateSmallChestR1 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateSmallChestR1.gameObject, swampRuin01.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(-5.25f, 0.5f, 2f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateSmallChestR1 + " added to " + swampRuin01.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to SwampRuin1");
                }
                // Add Mimic Chest to Runestone_Draugr
                ZoneSystem.ZoneLocation runeDraugr = ZoneManager.Instance.GetZoneLocation("Runestone_Draugr");

                if (runeDraugr != null)
                {

                    GameObject mimicObjectOrnateSmallChestRunD = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateSmallChestRunD.gameObject, runeDraugr.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(-5.25f,0.5f, 7f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateSmallChestRunD + " added to " + runeDraugr.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Runestone_Draugr");
                }
                // Add Mimic Chest to Bonemass
                ZoneSystem.ZoneLocation bonemass = ZoneManager.Instance.GetZoneLocation("Bonemass");

                if (bonemass != null)
                {

                    GameObject mimicObjectOrnateSmallChestBone = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateSmall_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateSmallChestBone.gameObject, bonemass.m_prefab.transform);
                    // A Y of 6.965 places this spawner nearly 7 units above the location root,
                    // unlike the 0.5 most blocks use.
                    mimicInstance.transform.localPosition = new Vector3(0f, 6.965f, -0.5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateSmallChestBone + " added to " + bonemass.m_prefabName);

                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Bonemass");
                }
                // Add Mimic Chest to Runestone_Mountains
                ZoneSystem.ZoneLocation runeMountains = ZoneManager.Instance.GetZoneLocation("Runestone_Mountains");

                if (runeMountains != null)
                {

                    // Simple medium spawners start here: Runestone_Mountains, two abandoned log
                    // cabins, StoneTowerRuins04 and Dragonqueen. Some variable names say small or
                    // large chest, but the asset is Spawner_Mimic_SimpleMedium_AH throughout.
                    GameObject mimicObjectSmallChestM = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectSmallChestM.gameObject, runeMountains.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0, 0.5f, 1.75f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectSmallChestM + " added to " + runeMountains.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Runestone_Mountains");
                }
                // Add Mimic Chest to AbandonedLogCabin04
                ZoneSystem.ZoneLocation abandLogC04 = ZoneManager.Instance.GetZoneLocation("AbandonedLogCabin04");

                if (abandLogC04 != null)
                {

                    GameObject mimicObjectSmallChestLog4 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectSmallChestLog4.gameObject, abandLogC04.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(1.5f, 0.5f, -2.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectSmallChestLog4 + " added to " + abandLogC04.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to AbandonedLogCabin04");
                }
                // Add Mimic Chest to AbandonedLogCabin02
                ZoneSystem.ZoneLocation abandLogC02 = ZoneManager.Instance.GetZoneLocation("AbandonedLogCabin02");

                if (abandLogC02 != null)
                {

                    GameObject mimicObjectSmallChestLog2 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleMedium_AH");

                    // AddTreasureChestsToLocations also puts a medium treasure chest in
                    // AbandonedLogCabin02, at (2, 0.1, -2.75). That is about 1.7 units from this
                    // spawner's (1.25, 0.5, -4.25): the offsets differ by 0.75 in X, 0.4 in Y and
                    // 1.5 in Z.
                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectSmallChestLog2.gameObject, abandLogC02.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(1.25f, 0.5f, -4.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectSmallChestLog2 + " added to " + abandLogC02.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to AbandonedLogCabin02");
                }
                // Add Mimic Chest to StoneTowerRuins04
                ZoneSystem.ZoneLocation stoneTR04 = ZoneManager.Instance.GetZoneLocation("StoneTowerRuins04");

                if (stoneTR04 != null)
                {

                    GameObject mimicObjectSmallChestSt4 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectSmallChestSt4.gameObject, stoneTR04.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(-1.75f, 1.585f, 2.75f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectSmallChestSt4 + " added to " + stoneTR04.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to StoneTowerRuins04");
                }
                // Add Mimic Chest to Dragonqueen
                ZoneSystem.ZoneLocation dragonqeen = ZoneManager.Instance.GetZoneLocation("Dragonqueen");

                if (dragonqeen != null)
                {

                    GameObject mimicObjectLargeChestD = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_SimpleMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectLargeChestD.gameObject, dragonqeen.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0, 0.5f, 6.75f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectLargeChestD + " added to " + dragonqeen.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Dragonqueen");
                }
                // Add Mimic Iron Chest to Runestone_Plains
                ZoneSystem.ZoneLocation runePlains = ZoneManager.Instance.GetZoneLocation("Runestone_Plains");

                if (runePlains != null)
                {

                    // Iron medium spawners go to Runestone_Plains, StoneTower3, Ruin3 and
                    // GoblinKing. GoblinKing's Z of 35 puts its spawner farther from the root than
                    // any other offset in this method.
                    GameObject mimicObjectIronChestP = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectIronChestP.gameObject, runePlains.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0f, 0.5f, 2f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectIronChestP + " added to " + runePlains.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Runestone_Plains");
                }
                // Add Mimic Iron Chest to StoneTower3
                ZoneSystem.ZoneLocation stoneT3 = ZoneManager.Instance.GetZoneLocation("StoneTower3");

                if (stoneT3 != null)
                {

                    GameObject mimicObjectIronChestT3 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectIronChestT3.gameObject, stoneT3.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(1.25f, 0.5f, -2.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectIronChestT3 + " added to " + stoneT3.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to StoneTower3");
                }
                // Add Mimic Iron Chest to Ruin3
                ZoneSystem.ZoneLocation ruin3 = ZoneManager.Instance.GetZoneLocation("Ruin3");

                if (ruin3 != null)
                {

                    GameObject mimicObjectIronChestR3 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectIronChestR3.gameObject, ruin3.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(1.75f, 0.5f, 4.75f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectIronChestR3 + " added to " + ruin3.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Ruin3");
                }
                // Add Mimic Iron Chest to GoblinKing
                ZoneSystem.ZoneLocation goblinKing = ZoneManager.Instance.GetZoneLocation("GoblinKing");

                if (goblinKing != null)
                {

                    GameObject mimicObjectIronChestGO = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_IronMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectIronChestGO.gameObject, goblinKing.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(1.25f, 0.5f, 35f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectIronChestGO + " added to " + goblinKing.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to GoblinKing");
                }
                // Add Mimic Chest to Mistlands_Harbour1
                ZoneSystem.ZoneLocation mistH1 = ZoneManager.Instance.GetZoneLocation("Mistlands_Harbour1");

                if (mistH1 != null)
                {

                    // Ornate medium spawners go to the five Mistlands locations. Several sit high
                    // above the root, such as 17 units at Viaduct1 and about 26 at Viaduct2.
                    GameObject mimicObjectOrnateChestMi1 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateChestMi1.gameObject, mistH1.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(-2.25f, 0.5f, -0.5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateChestMi1 + " added to " + mistH1.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Mistlands_Harbour1");
                }
                // Add Mimic Chest to Mistlands_Viaduct1
                ZoneSystem.ZoneLocation mistV1 = ZoneManager.Instance.GetZoneLocation("Mistlands_Viaduct1");

                if (mistV1 != null)
                {

                    GameObject mimicObjectOrnateChestMv1 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateChestMv1.gameObject, mistV1.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(-1.0325f, 17f, -23.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateChestMv1 + " added to " + mistV1.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Mistlands_Viaduct1");
                }
                // Add Mimic Chest to Mistlands_Viaduct2
                ZoneSystem.ZoneLocation mistV2 = ZoneManager.Instance.GetZoneLocation("Mistlands_Viaduct2");

                if (mistV2 != null)
                {

                    GameObject mimicObjectOrnateChestMv2 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateChestMv2.gameObject, mistV2.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(-2.9976f, 26.063f, -6.75f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateChestMv2 + " added to " + mistV2.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Mistlands_Viaduct2");
                }
                // Add Mimic Chest to Mistlands_GuardTower1_new
                ZoneSystem.ZoneLocation mist_GT11 = ZoneManager.Instance.GetZoneLocation("Mistlands_GuardTower1_new");

                if (mist_GT11 != null)
                {

                    GameObject mimicObjectOrnateChestMt1 = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateChestMt1.gameObject, mist_GT11.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(-2.2204f, 16.2f, -5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateChestMt1 + " added to " + mist_GT11.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Mistlands_GuardTower1_new");
                }
                // Add Mimic Chest to Mistlands_GuardTower1_ruined_new
                ZoneSystem.ZoneLocation mist_GT1r1 = ZoneManager.Instance.GetZoneLocation("Mistlands_GuardTower1_ruined_new");

                if (mist_GT1r1 != null)
                {

                    GameObject mimicObjectOrnateChestMt1r = MimicAssets.LoadAsset<GameObject>("Spawner_Mimic_OrnateMedium_AH");

                    var mimicInstance = UnityEngine.Object.Instantiate(mimicObjectOrnateChestMt1r.gameObject, mist_GT1r1.m_prefab.transform);
                    mimicInstance.transform.localPosition = new Vector3(0f, 16.37f, -5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Random Mimic: " + mimicObjectOrnateChestMt1r + " added to " + mist_GT1r1.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Mistlands_GuardTower1_ruined_new");
                }
            }

            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Mimics to Locations: {e}");
            }
        }

        /// <summary>
        /// Places plain treasure chests, not spawners, into 15 vanilla location prefabs using the
        /// same lookup, null check and child instantiation as AddMimicsToLocations. Simple small
        /// chests go to four wood houses, iron small to Ruin1 and two stone tower ruins, ornate
        /// small to three swamp huts, simple medium to a log cabin and a waymarker, and iron medium
        /// to three stone henges. The missing-location warnings reuse the spawner wording.
        /// </summary>
        private void AddTreasureChestsToLocations()
        {
            try
            {
                // Unsubscribing first means a later raise of the event does not add a second chest
                // to each location prefab.
                ZoneManager.OnVanillaLocationsAvailable -= AddTreasureChestsToLocations;
                // Add Treasure Chest to WoodHouse3
                ZoneSystem.ZoneLocation woodHouse3 = ZoneManager.Instance.GetZoneLocation("WoodHouse3");

                if (woodHouse3 != null)
                {

                    // Most treasure chests sit at Y 0, level with the location root, whereas the
                    // mimic spawners mostly use 0.5. The blocks with a raised Y are the stone
                    // tower ruins, swamp huts and log cabin.
                    GameObject TreasureChestO1 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_SimpleSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(TreasureChestO1.gameObject, woodHouse3.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(-4.5f, 0, 3.3f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + TreasureChestO1 + " added to " + woodHouse3.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to WoodHouse3");
                }
                ZoneSystem.ZoneLocation woodHouse5 = ZoneManager.Instance.GetZoneLocation("WoodHouse5");

                if (woodHouse5 != null)
                {

                    GameObject SimpleSmallTreasureChest5 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_SimpleSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(SimpleSmallTreasureChest5.gameObject, woodHouse5.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(0f, 0, 3.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + SimpleSmallTreasureChest5 + " added to " + woodHouse5.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to WoodHouse5");
                }
                ZoneSystem.ZoneLocation woodHouse7 = ZoneManager.Instance.GetZoneLocation("WoodHouse7");

                if (woodHouse7 != null)
                {

                    GameObject SimpleSmallTreasureChest7 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_SimpleSmall_AH");

                    // WoodHouse7 and WoodHouse11 below use the same (-1.25, 0, -1.25) offset.
                    var chestInstance = UnityEngine.Object.Instantiate(SimpleSmallTreasureChest7.gameObject, woodHouse7.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(-1.25f, 0, -1.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + SimpleSmallTreasureChest7 + " added to " + woodHouse7.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to WoodHouse7");
                }
                ZoneSystem.ZoneLocation woodHouse11 = ZoneManager.Instance.GetZoneLocation("WoodHouse11");

                if (woodHouse11 != null)
                {

                    GameObject SimpleSmallTreasureChest11 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_SimpleSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(SimpleSmallTreasureChest11.gameObject, woodHouse11.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(-1.25f, 0, -1.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + SimpleSmallTreasureChest11 + " added to " + woodHouse11.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to WoodHouse11");
                }
                // Add Treasure Chest to Ruin1
                ZoneSystem.ZoneLocation ruin1 = ZoneManager.Instance.GetZoneLocation("Ruin1");

                if (ruin1 != null)
                {

                    // Iron small chests go to Ruin1 and two stone tower ruins. The variable names
                    // below say simple, but the asset loaded is Chest_Treasure_IronSmall_AH.
                    GameObject IronSmallTreasureChest9 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_IronSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(IronSmallTreasureChest9.gameObject, ruin1.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(0f, 0f, 6.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + IronSmallTreasureChest9 + " added to " + ruin1.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Ruin1");
                }
                // Add Treasure Chest to StoneTowerRuins03
                ZoneSystem.ZoneLocation stoneTR03 = ZoneManager.Instance.GetZoneLocation("StoneTowerRuins03");

                if (stoneTR03 != null)
                {

                    GameObject SimpleSmallTreasureChestR3 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_IronSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(SimpleSmallTreasureChestR3.gameObject, stoneTR03.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(-1.25f, 1.55f, -7f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + SimpleSmallTreasureChestR3 + " added to " + stoneTR03.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to StoneTowerRuins03");
                }
                // Add Treasure Chest to StoneTowerRuins08
                ZoneSystem.ZoneLocation stoneTR08 = ZoneManager.Instance.GetZoneLocation("StoneTowerRuins08");

                if (stoneTR08 != null)
                {

                    GameObject SimpleSmallTreasureChestR8 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_IronSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(SimpleSmallTreasureChestR8.gameObject, stoneTR08.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(-2.5f, 8.6f, -2.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + SimpleSmallTreasureChestR8 + " added to " + stoneTR08.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to StoneTowerRuins08");
                }
                // Add Treasure Chest to SwampHut1
                ZoneSystem.ZoneLocation swampHut1 = ZoneManager.Instance.GetZoneLocation("SwampHut1");

                if (swampHut1 != null)
                {

                    // Ornate small chests go to three swamp huts, two of them well above the root
                    // (Y 3.1 and 9.1).
                    GameObject OrnateSmallTreasureChestH1 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_OrnateSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(OrnateSmallTreasureChestH1.gameObject, swampHut1.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(3f, 3.1f, -0.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + OrnateSmallTreasureChestH1 + " added to " + swampHut1.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to SwampHut1");
                }
                // Add Treasure Chest to SwampHut3
                ZoneSystem.ZoneLocation swampHut3 = ZoneManager.Instance.GetZoneLocation("SwampHut3");

                if (swampHut3 != null)
                {

                    GameObject OrnateSmallTreasureChestH3 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_OrnateSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(OrnateSmallTreasureChestH3.gameObject, swampHut3.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(-0.5f, 1.15f, -5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + OrnateSmallTreasureChestH3 + " added to " + swampHut3.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to SwampHut3");
                }
                // Add Treasure Chest to SwampHut5
                ZoneSystem.ZoneLocation swampHut5 = ZoneManager.Instance.GetZoneLocation("SwampHut5");

                if (swampHut5 != null)
                {

                    GameObject OrnateSmallTreasureChestH5 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_OrnateSmall_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(OrnateSmallTreasureChestH5.gameObject, swampHut5.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(2.5f, 9.1f, -0.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + OrnateSmallTreasureChestH5 + " added to " + swampHut5.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to SwampHut5");
                }
                // Add Treasure Chest to AbandLogCabin02
                ZoneSystem.ZoneLocation abandLogC02 = ZoneManager.Instance.GetZoneLocation("AbandonedLogCabin02");

                if (abandLogC02 != null)
                {

                    // Simple medium chests go to AbandonedLogCabin02, which also holds a mimic
                    // spawner, and to Waymarker02.
                    GameObject SimpleMediumTreasureChestLogC = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_SimpleMedium_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(SimpleMediumTreasureChestLogC.gameObject, abandLogC02.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(2f, 0.1f, -2.75f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + SimpleMediumTreasureChestLogC + " added to " + abandLogC02.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to AbandonedLogCabin02");
                }
                // Add Treasure Chest to Waymarker02
                ZoneSystem.ZoneLocation wayMarker02 = ZoneManager.Instance.GetZoneLocation("Waymarker02");

                if (wayMarker02 != null)
                {

                    GameObject SimpleMediumTreasureChestWM2 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_SimpleMedium_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(SimpleMediumTreasureChestWM2.gameObject, wayMarker02.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(0f, 0f, 1.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + SimpleMediumTreasureChestWM2 + " added to " + wayMarker02.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to Waymarker02");
                }
                // Add Treasure Chest to StoneHenge1
                ZoneSystem.ZoneLocation stoneHenge1 = ZoneManager.Instance.GetZoneLocation("StoneHenge1");

                if (stoneHenge1 != null)
                {

                    // Iron medium chests go to three StoneHenge locations, each placed along
                    // negative Z, between 8.25 and 18.75 units behind the root.
                    GameObject IronMediumTreasureChestHenge1 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_IronMedium_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(IronMediumTreasureChestHenge1.gameObject, stoneHenge1.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(0f, 0f, -18.75f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + IronMediumTreasureChestHenge1 + " added to " + stoneHenge1.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to StoneHenge1");
                }
                // Add Treasure Chest to StoneHenge3
                ZoneSystem.ZoneLocation stoneHenge3 = ZoneManager.Instance.GetZoneLocation("StoneHenge3");

                if (stoneHenge3 != null)
                {

                    GameObject IronMediumTreasureChestHenge3 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_IronMedium_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(IronMediumTreasureChestHenge3.gameObject, stoneHenge3.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(-0.5f, 0f, -8.5f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + IronMediumTreasureChestHenge3 + " added to " + stoneHenge3.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to StoneHenge3");
                }
                // Add Treasure Chest to StoneHenge5
                ZoneSystem.ZoneLocation stoneHenge5 = ZoneManager.Instance.GetZoneLocation("StoneHenge5");

                if (stoneHenge5 != null)
                {

                    GameObject IronMediumTreasureChestHenge5 = MimicAssets.LoadAsset<GameObject>("Chest_Treasure_IronMedium_AH");

                    var chestInstance = UnityEngine.Object.Instantiate(IronMediumTreasureChestHenge5.gameObject, stoneHenge5.m_prefab.transform);
                    chestInstance.transform.localPosition = new Vector3(0f, 0f, -8.25f);
                    if (LoggingEnable.Value) Logger.LogMessage("Chest: " + IronMediumTreasureChestHenge5 + " added to " + stoneHenge5.m_prefabName);
                }
                else
                {
                    // Log data if it wasn't successful
                    Logger.LogWarning("Spawner failed to be added to StoneHenge5");
                }



            }

            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding Treasure chest to Locations: {e}");
            }
        }

        /// <summary>
        /// Registers three new location types from bundle prefabs, each allowed in two biomes:
        /// large in Plains and Mistlands, medium in Swamp and Mountain, small in Meadows and Black
        /// Forest. It runs only when locationsEnable was on at startup. The three share every
        /// placement setting and differ only in prefab and biomes. They also share one try, so a
        /// failure on the large one skips medium and small.
        /// </summary>
        private void AddLocations()
        {
            try
            {
                // Unsubscribing on the first run keeps the same location types from being
                // registered again on a later raise.
                ZoneManager.OnVanillaLocationsAvailable -= AddLocations;
                // CreateLocationContainer wraps the bundle prefab in a Jotunn container before it
                // becomes a CustomLocation. A missing asset would surface as an exception here and
                // end the method.
                var mimicLarge = ZoneManager.Instance.CreateLocationContainer(MimicAssets.LoadAsset<GameObject>("Loc_MimicLarge_AH"));
                // AnyBiomeOf merges the two biome flags, so either biome qualifies.
                // MinDistanceFromSimilar keeps instances of this same location type at least 100
                // units apart.
                ZoneManager.Instance.AddCustomLocation(new CustomLocation(mimicLarge, true, new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.Plains, Heightmap.Biome.Mistlands), // Array of biomes in which locations can be placed
                    Quantity = 25, // Maximum number the requested locations to randomly place on the map. The limit of 500 will not be exceeded even if more are requested.
                    Priotized = true, // Whether the location gets priority in placement.
                    ExteriorRadius = 3, // Radius from the center of the location instance to check for collisions when generating.
                    MinAltitude = 5, // Minimum allowed terrain elevation at the location instance center.
                    ClearArea = true, // Enable the location to clear trees/boulders etc. during world generation.
                    MinDistanceFromSimilar = 100,
                }));

                // Same settings as the large location, restricted to Swamp or Mountain.
                var mimicMedium = ZoneManager.Instance.CreateLocationContainer(MimicAssets.LoadAsset<GameObject>("Loc_MimicMedium_AH"));
                ZoneManager.Instance.AddCustomLocation(new CustomLocation(mimicMedium, true, new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.Swamp, Heightmap.Biome.Mountain), // Array of biomes in which locations can be placed
                    Quantity = 25, // Maximum number the requested locations to randomly place on the map. The limit of 500 will not be exceeded even if more are requested.
                    Priotized = true, // Whether the location gets priority in placement.
                    ExteriorRadius = 3, // Radius from the center of the location instance to check for collisions when generating.
                    MinAltitude = 5, // Minimum allowed terrain elevation at the location instance center.
                    ClearArea = true, // Enable the location to clear trees/boulders etc. during world generation.
                    MinDistanceFromSimilar = 100,
                }));

                // Same settings again, restricted to Meadows or Black Forest.
                var mimicSmall = ZoneManager.Instance.CreateLocationContainer(MimicAssets.LoadAsset<GameObject>("Loc_MimicSmall_AH"));
                ZoneManager.Instance.AddCustomLocation(new CustomLocation(mimicSmall, true, new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.Meadows, Heightmap.Biome.BlackForest), // Array of biomes in which locations can be placed
                    Quantity = 25, // Maximum number the requested locations to randomly place on the map. The limit of 500 will not be exceeded even if more are requested.
                    Priotized = true, // Whether the location gets priority in placement.
                    ExteriorRadius = 3, // Radius from the center of the location instance to check for collisions when generating.
                    MinAltitude = 5, // Minimum allowed terrain elevation at the location instance center.
                    ClearArea = true, // Enable the location to clear trees/boulders etc. during world generation.
                    MinDistanceFromSimilar = 100,
                }));
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while adding locations: {e}");
            }

        }

        /// <summary>
        /// Runs when vanilla prefabs are available. It copies the output mixer group of the vanilla
        /// sfx_arrow_hit audio source onto each sound prefab named in sfxList, so these sounds play
        /// through the same mixer group as that vanilla sound. Because it stays subscribed, it
        /// repeats on each raise, which just assigns the same group again.
        /// </summary>
        private void FixSFX()
        {
            try
            {
                // Get a reference to the vanilla arrow hit audio source
                AudioSource arrowStick = PrefabManager.Cache.GetPrefab<AudioSource>("sfx_arrow_hit");

                // Set references
                foreach (string sfxName in sfxList)
                {
                    // PrefabManager.Cache.GetPrefab looks the name up among loaded objects. If it
                    // came back null, the next line would throw and the single outer try would end
                    // the loop at this name.
                    GameObject sfx = PrefabManager.Cache.GetPrefab<GameObject>(sfxName);
                    // GetComponentInChildren also checks the object itself, so the AudioSource can
                    // sit on the root or on a child. Only the first AudioSource found gets the
                    // mixer group; any others keep their own setting.
                    sfx.GetComponentInChildren<AudioSource>().outputAudioMixerGroup = arrowStick.outputAudioMixerGroup;
                    if (LoggingEnable.Value)
                        Logger.LogMessage("Audio Mixer set on: " + sfxName);
                }
            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while fixing mixer on sfx prefabs: {e}");
            }
        }

        /// <summary>
        /// Runs when Unity destroys the plugin object. It only sets SaveOnConfigSet to true again,
        /// as CreateConfigurationValues already did. It does not write the file itself, so values
        /// are still saved only when they are set.
        /// </summary>
        void OnDestroy()
        {

            // Save Configs
            try
            {
                Config.SaveOnConfigSet = true;

            }
            catch (Exception e)
            {
                // Use the base BepInEx logger to log this because Jotunn might not be initialized
                Logger.LogWarning($"Exception caught while updating config: {e}");
            }

        }






        public static bool isModded = true;
    }
}
