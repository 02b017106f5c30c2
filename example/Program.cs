// Plays the hosts' part, since neither can run here: BepInEx adds the plugin to a GameObject (Unity runs its
// Awake, the config file is BepInEx/config/cynerel.ChestsAndThings.cfg under the folder this runs in); Valheim
// builds a world of the vanilla locations named on the command line and the vanilla prefab sfx_arrow_hit;
// then Jotunn's moments come: vanilla prefabs ready, vanilla locations ready, the server's config synchronized.
// Last, it prints what the game now holds.
using ChestsAndThings;
using Jotunn.Managers;
using UnityEngine;
using UnityEngine.Audio;

var plugin = new GameObject("BepInEx_Manager").AddComponent<MimicBundle>();

ZoneSystem.instance = new ZoneSystem();
foreach (var name in args)
    ZoneSystem.instance.m_locations.Add(new ZoneSystem.ZoneLocation { m_prefabName = name, m_prefab = new GameObject(name) });
var arrowHit = new GameObject("sfx_arrow_hit");
arrowHit.AddComponent<AudioSource>().outputAudioMixerGroup = new AudioMixerGroup { name = "SFX" };

PrefabManager.VanillaPrefabsReady(arrowHit);
ZoneManager.VanillaLocationsReady();
SynchronizationManager.ConfigurationSynchronized();

static string Names(IEnumerable<UnityEngine.Object> objects) => string.Join(", ", objects.Select(found => found.name));

Console.WriteLine();
Console.WriteLine("== What the game now holds");
Console.WriteLine($"Status effects: {Names(ItemManager.Instance.StatusEffects.Select(custom => custom.StatusEffect))}");
Console.WriteLine($"Items ({ItemManager.Instance.Items.Count}): {Names(ItemManager.Instance.Items.Select(custom => custom.Prefab))}");
Console.WriteLine($"Prefabs ({PrefabManager.Instance.Prefabs.Count}): {Names(PrefabManager.Instance.Prefabs.Select(custom => custom.Prefab))}");
foreach (var piece in PieceManager.Instance.Pieces)
    Console.WriteLine($"Piece {piece.Prefab.name} on {piece.Config.PieceTable}, {piece.Config.Category}: "
        + string.Join(", ", piece.Config.Requirements.Select(requirement => $"{requirement.Amount} {requirement.Item}")));
foreach (var creature in CreatureManager.Instance.Creatures)
    Console.WriteLine($"Creature {creature.Prefab.name}: {creature.Config.DropConfigs.Length} drops");
foreach (var location in ZoneSystem.instance.m_locations)
    foreach (Transform child in location.m_prefab.transform)
        Console.WriteLine($"In {location.m_prefabName}: {child.gameObject.name} at ({child.localPosition.x}, {child.localPosition.y}, {child.localPosition.z})");
foreach (var location in ZoneManager.Instance.Locations)
    Console.WriteLine($"New location {location.Prefab.name}: {location.Config.Biome}, up to {location.Config.Quantity}");
foreach (var sfx in plugin.sfxList)
    if (PrefabManager.Cache.GetPrefab<AudioSource>(sfx) is AudioSource source)
        Console.WriteLine($"{sfx} plays on mixer group {source.outputAudioMixerGroup?.name}");
