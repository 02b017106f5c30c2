/*
 * Drives a started plugin through the game's later moments and checks what it leaves behind: each
 * test builds the vanilla locations or prefabs it needs, fires the matching ZoneManager,
 * PrefabManager or SynchronizationManager method, then reads the registries, the location prefabs'
 * children or the console output. Locations-ready is fired twice in most tests, so they also prove
 * that a second world in one session adds nothing more. Each test first calls Enter, which reruns
 * it in a fresh World and makes the outer run return at once.
 */
using Jotunn.Managers;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;
using static ChestsAndThings.Tests.World;

namespace ChestsAndThings.Tests;

// What the plugin does at the world's moments: vanilla locations and prefabs ready, config synchronized (JOBS.md 11 to 15).
public class MomentTests
{
    /// <summary>
    /// AbandonedLogCabin02 is in both lists, so it is the one name that gets both a spawner and a
    /// chest, and neither test expects a warning for it.
    /// </summary>
    static readonly string[] mimicLocations =
    {
        "WoodHouse1", "WoodHouse4", "WoodHouse6", "Eikthyrnir", "Crypt3", "GDKing", "TrollCave02", "Runestone_Greydwarfs",
        "Runestone_BlackForest", "SunkenCrypt4", "SwampRuin1", "Runestone_Draugr", "Bonemass", "Runestone_Mountains",
        "AbandonedLogCabin04", "AbandonedLogCabin02", "StoneTowerRuins04", "Dragonqueen", "Runestone_Plains", "StoneTower3",
        "Ruin3", "GoblinKing", "Mistlands_Harbour1", "Mistlands_Viaduct1", "Mistlands_Viaduct2", "Mistlands_GuardTower1_new",
        "Mistlands_GuardTower1_ruined_new",
    };

    static readonly string[] treasureLocations =
    {
        "WoodHouse3", "WoodHouse5", "WoodHouse7", "WoodHouse11", "Ruin1", "StoneTowerRuins03", "StoneTowerRuins08", "SwampHut1",
        "SwampHut3", "SwampHut5", "AbandonedLogCabin02", "Waymarker02", "StoneHenge1", "StoneHenge3", "StoneHenge5",
    };

    // What stands in a location once the plugin has placed its things: each child's name and local position.
    static List<string> Placed(ZoneSystem.ZoneLocation location, string kind) => location.m_prefab.transform.Cast<Transform>()
        .Where(child => child.gameObject.name.StartsWith(kind))
        .Select(child => $"{child.gameObject.name} ({child.localPosition.x}, {child.localPosition.y}, {child.localPosition.z})").ToList();

    /// <summary>
    /// The location is the last space-separated word of each warning. The tests expect the same
    /// "Spawner failed" prefix for missing chest locations as for missing spawner locations, so the
    /// chests' warnings must use that wording too.
    /// </summary>
    static IEnumerable<string> Warned(string log) => log.Split(Environment.NewLine)
        .Where(line => line.StartsWith("[Warning:Chests And Things] Spawner failed to be added to "))
        .Select(line => line.Split(' ').Last());

    [Fact]
    public void A_mimic_spawner_is_placed_in_each_vanilla_location_and_each_missing_location_is_warned()
    {
        if (Enter(this)) return;
        Start();
        var world = Vanilla(mimicLocations.Where(name => name != "GoblinKing").ToArray());
        // Only the first call's output is kept, and the lists are compared element by element, so
        // each missing location must be warned exactly once in it.
        var log = Logged(ZoneManager.VanillaLocationsReady);
        ZoneManager.VanillaLocationsReady(); // a second world loaded in the same game session

        // Single rather than NotEmpty: the second ready event must not place another spawner where
        // one already stands.
        Assert.All(world, location => Assert.Single(Placed(location, "Spawner_Mimic_")));
        // world[0] is WoodHouse1 and world[^1] is Mistlands_GuardTower1_ruined_new, so these two
        // strings pin the spawner variant and the local position chosen for each.
        Assert.Equal("Spawner_Mimic_SimpleSmall_AH (-2, 0.5, 5)", Placed(world[0], "Spawner_")[0]);
        Assert.Equal("Spawner_Mimic_OrnateMedium_AH (0, 16.37, -5)", Placed(world[^1], "Spawner_")[0]);
        // The 14 treasure-only names are looked up too and are absent here, so they are warned
        // along with GoblinKing.
        Assert.Equal(treasureLocations.Except(mimicLocations).Append("GoblinKing").Order(), Warned(log).Order());
    }

    [Fact]
    public void A_treasure_chest_is_placed_in_each_vanilla_location_and_each_missing_location_is_warned()
    {
        if (Enter(this)) return;
        Start();
        var world = Vanilla(treasureLocations.Where(name => name != "StoneHenge5").ToArray());
        var log = Logged(ZoneManager.VanillaLocationsReady);
        ZoneManager.VanillaLocationsReady(); // a second world loaded in the same game session

        Assert.All(world, location => Assert.Single(Placed(location, "Chest_Treasure_")));
        // With StoneHenge5 removed, index 9 is SwampHut5 and index 10 is AbandonedLogCabin02.
        Assert.Equal("Chest_Treasure_OrnateSmall_AH (2.5, 9.1, -0.25)", Placed(world[9], "Chest_")[0]);
        Assert.Equal("Chest_Treasure_SimpleMedium_AH (2, 0.1, -2.75)", Placed(world[10], "Chest_")[0]);
        // Here all 26 mimic-only names are absent, plus StoneHenge5.
        Assert.Equal(mimicLocations.Except(treasureLocations).Append("StoneHenge5").Order(), Warned(log).Order());
    }

    [Fact]
    public void The_three_new_locations_are_added_when_vanilla_locations_are_ready()
    {
        if (Enter(this)) return;
        Start();
        Vanilla();
        ZoneManager.VanillaLocationsReady();
        ZoneManager.VanillaLocationsReady(); // a second world loaded in the same game session

        var locations = ZoneManager.Instance.Locations;
        // Biome prints as a flags enum: Plains | Mistlands is 16 | 512 = 528, shown as "Plains,
        // Mistlands". The order follows registration, and having three entries after two ready
        // events means the second event added none.
        Assert.Equal(
            new[] { "Loc_MimicLarge_AH Plains, Mistlands", "Loc_MimicMedium_AH Swamp, Mountain", "Loc_MimicSmall_AH Meadows, BlackForest" },
            locations.Select(location => $"{location.Prefab.name} {location.Config.Biome}"));
        Assert.All(locations, location => Assert.Equal((25, true, 3f, 5f, true, 100f),
            (location.Config.Quantity, location.Config.Priotized, location.Config.ExteriorRadius, location.Config.MinAltitude, location.Config.ClearArea, location.Config.MinDistanceFromSimilar)));
    }

    [Fact]
    public void With_new_locations_disabled_none_is_added()
    {
        if (Enter(this)) return;
        Set("2 New Locations", false);
        Start();
        Vanilla();
        ZoneManager.VanillaLocationsReady();
        Assert.Empty(ZoneManager.Instance.Locations);
    }

    [Fact]
    public void The_sfx_prefabs_play_on_the_mixer_group_of_the_vanilla_arrow_hit()
    {
        if (Enter(this)) return;
        Start();
        var mixerGroup = new AudioMixerGroup { name = "SFX" };
        var arrowHit = new GameObject("sfx_arrow_hit");
        arrowHit.AddComponent<AudioSource>().outputAudioMixerGroup = mixerGroup;
        // sfx_arrow_hit is the only vanilla prefab given, so the nine SFX_ prefabs can take this
        // mixer group only from it. Assert.Same checks for that very instance.
        PrefabManager.VanillaPrefabsReady(arrowHit);

        var sfx = PrefabManager.Instance.Prefabs.Select(custom => custom.Prefab).Where(prefab => prefab.name.StartsWith("SFX_")).ToList();
        Assert.Equal(9, sfx.Count);
        Assert.All(sfx, prefab => Assert.Same(mixerGroup, prefab.GetComponentInChildren<AudioSource>().outputAudioMixerGroup));
    }

    [Fact]
    public void The_first_config_sync_from_the_server_is_logged_as_initial_and_later_ones_not()
    {
        if (Enter(this)) return;
        Start();
        // The synchronized flag starts false in a fresh World, so the first call passes
        // InitialSynchronization true and the second false. The plugin's message must follow that
        // flag.
        Assert.Equal("[Message:Jotunn] Initial Config sync event received for Chests and Thing's" + Environment.NewLine,
            Logged(SynchronizationManager.ConfigurationSynchronized));
        Assert.Equal("[Message:Jotunn] Config sync event received for Chests and Thing's" + Environment.NewLine,
            Logged(SynchronizationManager.ConfigurationSynchronized));
    }
}
