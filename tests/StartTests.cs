/*
 * Starts the plugin in a fresh World and checks what its Awake registers: the config file, log
 * output, translations, the asset bundle, status effects, prefabs, items, chest pieces and mimic
 * creatures. Settings are written with Set before Start so that the plugin reads them when it
 * starts. Counts and orders are asserted exactly, so adding, removing or reordering an entry in
 * any of the plugin's lists breaks these tests.
 */
using System.Reflection;
using System.Text;
using CynerelAssembly;
using Jotunn.Managers;
using UnityEngine;
using Xunit;
using static ChestsAndThings.Tests.World;

namespace ChestsAndThings.Tests;

// What the plugin adds when BepInEx starts it (JOBS.md 1 to 10).
public class StartTests
{
    [Fact]
    public void Config_file_is_written_with_the_four_admin_settings_and_an_edited_value_is_used_at_the_next_start()
    {
        if (Enter(this)) return;
        // The new game folder has no config file, so this Start writes one with the defaults.
        Assert.False(Start().CustomCategoryEnable.Value);
        var written = File.ReadAllText(ConfigPath);
        // The regex needs the section header, a description starting "## Admin only, ", no "["
        // before "Enable = " and \n line endings. A description containing "[" or a renamed key
        // breaks the match.
        foreach (var (section, value) in new[] { ("0 Chests and Things", "true"), ("1 Logging", "true"), ("2 New Locations", "true"), ("3 Custom Category", "false") })
            Assert.Matches($@"\[{section}\]\s+## Admin only, [^\[]*\nEnable = {value}\n", written);

        File.WriteAllText(ConfigPath, written.Replace("Enable = false", "Enable = true"));
        Assert.True(Start().CustomCategoryEnable.Value);
    }

    [Fact]
    public void With_the_mod_disabled_nothing_is_added()
    {
        if (Enter(this)) return;
        Set("0 Chests and Things", false);
        // The location is built before Start and the ready event is fired after it, so any spawner
        // or chest the plugin placed would show up as a child.
        var woodHouse = Vanilla("WoodHouse1")[0].m_prefab;
        var log = Logged(() =>
        {
            Start();
            ZoneManager.VanillaLocationsReady();
        });

        // Empty means a disabled plugin logs nothing, not even the status effect lines that the
        // logging switch leaves on.
        Assert.Equal("", log);
        Assert.Empty(woodHouse.transform);
        Assert.Empty(LocalizationManager.Instance.GetLocalization().Translations);
        Assert.Empty(ItemManager.Instance.StatusEffects);
        Assert.Empty(ItemManager.Instance.Items);
        Assert.Empty(PrefabManager.Instance.Prefabs);
        Assert.Empty(PieceManager.Instance.Pieces);
        Assert.Empty(CreatureManager.Instance.Creatures);
        Assert.Empty(ZoneManager.Instance.Locations);
    }

    [Fact]
    public void Logging_switch_turns_the_added_lines_on_and_off_but_not_the_status_effect_lines()
    {
        if (Enter(this)) return;
        var on = Logged(() => Start());
        Assert.Contains("[Warning:Chests And Things] Logging is enabled in the config.", on);
        Assert.Contains("Added: Item_Emerald_AH to the Item database", on);
        Assert.Contains("Added: Chest_ExtraLarge_AH to the Piece table", on);
        Assert.Contains("Added: Mimic_OrnateLarge_AH to the Object database", on);

        // Deleting the file drops the settings written by the first Start, so the new file holds
        // only the logging section.
        File.Delete(ConfigPath);
        Set("1 Logging", false);
        // This second Start runs in the same world, where the registries still hold the first
        // start's entries. Only this start's console output is compared.
        var off = Logged(() => Start());
        Assert.DoesNotContain("Logging is enabled", off);
        Assert.Equal(
            new[] { "SE_MimicBite_HS", "SE_MimicBiteLarge_HS", "SE_MimicBiteMedium_HS" }.Select(effect => $"[Message:Chests And Things] Added: {effect} to the Status Effect database"),
            off.Split(Environment.NewLine).Where(line => line.Contains("Added:")));
    }

    [Fact]
    public void English_texts_are_added_for_the_68_tokens()
    {
        if (Enter(this)) return;
        Start();
        var english = LocalizationManager.Instance.GetLocalization().Translations["English"];
        // 68 is the exact token count, so adding or removing an English text changes it.
        Assert.Equal(68, english.Count);
        Assert.Equal("Emerald", english["item_emerald_ah"]);
        Assert.Equal("Small Strong Chest", english["piece_chest_treasure_small_iron_ah"]);
    }

    [Fact]
    public void Asset_bundle_is_loaded_from_the_plugins_own_resources()
    {
        if (Enter(this)) return;
        var bundle = Start().MimicAssets;
        Assert.NotNull(bundle);
        // LoadAsset returns null for a name that is not in the bundle, so getting a named object
        // back proves the resource was found and read.
        Assert.Equal("Loc_MimicSmall_AH", bundle.LoadAsset<GameObject>("Loc_MimicSmall_AH").name);
    }

    [Fact]
    public void The_three_mimic_bite_status_effects_are_added()
    {
        if (Enter(this)) return;
        Start();
        var effects = ItemManager.Instance.StatusEffects.Select(custom => custom.StatusEffect).ToList();
        Assert.All(effects, effect => Assert.IsType<SE_DoT_HS>(effect));
        Assert.Equal(new[] { "SE_MimicBite_HS", "SE_MimicBiteLarge_HS", "SE_MimicBiteMedium_HS" }, effects.Select(effect => effect.name));
    }

    [Fact]
    public void Ragdolls_sfx_treasure_chests_and_spawners_are_added_as_prefabs()
    {
        if (Enter(this)) return;
        var plugin = Start();
        var prefabs = PrefabManager.Instance.Prefabs.Select(custom => custom.Prefab.name).ToList();
        // 45 is the combined length of the four lists. They are compared in order, so registration
        // must go ragdolls, sfx, treasure chests, then spawners.
        Assert.Equal(45, prefabs.Count);
        Assert.Equal(plugin.ragdollList.Concat(plugin.sfxList).Concat(plugin.treasureChestList).Concat(plugin.spawnerList), prefabs);
    }

    [Fact]
    public void The_37_items_are_added()
    {
        if (Enter(this)) return;
        var plugin = Start();
        var items = ItemManager.Instance.Items.Select(custom => custom.Prefab.name).ToList();
        Assert.Equal(37, items.Count);
        Assert.Equal(plugin.itemList, items);
    }

    [Fact]
    public void The_ten_chests_are_added_to_the_hammer_under_furniture_with_their_recipes()
    {
        if (Enter(this)) return;
        Start();
        var pieces = PieceManager.Instance.Pieces;
        Assert.Equal(
            new[] { "SimpleSmall", "IronSmall", "OrnateSmall", "SimpleMedium", "IronMedium", "OrnateMedium", "SimpleLarge", "IronLarge", "OrnateLarge", "ExtraLarge" }.Select(chest => $"Chest_{chest}_AH"),
            pieces.Select(piece => piece.Prefab.name));
        Assert.All(pieces, piece => Assert.Equal(("_HammerPieceTable", "Furniture"), (piece.Config.PieceTable, piece.Config.Category)));
        Assert.All(pieces.SelectMany(piece => piece.Config.Requirements), requirement => Assert.True(requirement.Recover));
        // pieces[0] is Chest_SimpleSmall_AH and pieces[9] is Chest_ExtraLarge_AH. Each recipe
        // lists its schematic first.
        Assert.Equal(
            new[] { "Item_Schematic_SmallChest_AH 1", "Item_HeroGoldCoin_AH 20", "Item_HeroSilverCoin_AH 5", "FineWood 10" },
            pieces[0].Config.Requirements.Select(requirement => $"{requirement.Item} {requirement.Amount}"));
        Assert.Equal(
            new[] { "Item_Schematic_ExtraLargeChest_AH 1", "Item_HeroCrystal_AH 50", "Item_Emerald_AH 25", "Silver 25" },
            pieces[9].Config.Requirements.Select(requirement => $"{requirement.Item} {requirement.Amount}"));
    }

    [Fact]
    public void With_the_custom_category_the_chests_go_under_mimic_chests()
    {
        if (Enter(this)) return;
        Set("3 Custom Category", true);
        Start();
        // Ten entries of "Mimic Chests" show that the switch changes the category of every chest.
        Assert.Equal(Enumerable.Repeat("Mimic Chests", 10), PieceManager.Instance.Pieces.Select(piece => piece.Config.Category));
    }

    [Fact]
    public void A_chest_missing_from_the_bundle_is_warned_and_the_other_nine_are_still_added()
    {
        if (Enter(this)) return;
        // Switching the mod off keeps Start from registering pieces, so the count below comes from
        // the single AddPieces call alone.
        Set("0 Chests and Things", false);
        var plugin = Start();
        var bundle = new StreamReader(typeof(MimicBundle).Assembly.GetManifestResourceStream("ChestsAndThings.Assets.mimic")!).ReadToEnd();
        // Drops only the line that is exactly the chest's name, so LoadAsset returns null for it
        // while the other nine still load.
        plugin.MimicAssets = AssetBundle.LoadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(
            string.Join("\n", bundle.Split('\n').Where(line => line != "Chest_IronSmall_AH")))));

        // AddPieces is private, so it is invoked by reflection on the same plugin whose
        // MimicAssets was just replaced.
        var log = Logged(() => typeof(MimicBundle).GetMethod("AddPieces", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(plugin, null));
        Assert.Contains("[Warning:Chests And Things] Failed to Add: Chest_IronSmall_AH to the Piece table", log);
        Assert.Equal(9, PieceManager.Instance.Pieces.Count);
        Assert.DoesNotContain(PieceManager.Instance.Pieces, piece => piece.Prefab.name == "Chest_IronSmall_AH");
    }

    [Fact]
    public void The_nine_mimics_are_added_with_their_drop_tables()
    {
        if (Enter(this)) return;
        Start();
        var creatures = CreatureManager.Instance.Creatures;
        // "SimpleSmall 17" becomes "Mimic_SimpleSmall_AH 17" by replacing the space with "_AH ":
        // the name, then the number of drop configs.
        Assert.Equal(
            new[] { "SimpleSmall 17", "IronSmall 8", "OrnateSmall 9", "SimpleMedium 17", "IronMedium 17", "OrnateMedium 18", "SimpleLarge 17", "IronLarge 17", "OrnateLarge 18" }.Select(mimic => "Mimic_" + mimic.Replace(" ", "_AH ")),
            creatures.Select(creature => $"{creature.Prefab.name} {creature.Config.DropConfigs.Length}"));
        var coins = creatures[0].Config.DropConfigs.Single(drop => drop.Item == "Coins");
        // The first mimic always drops Coins (chance 1), 2 to 12 of them, not once per player and
        // not scaled by level.
        Assert.Equal((1f, 2, 12, false, false), (coins.Chance, coins.MinAmount, coins.MaxAmount, coins.OnePerPlayer, coins.LevelMultiplier));
    }
}
