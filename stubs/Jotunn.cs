// Small working replacement of the Jotunn library (JotunnLib), written from the plugin's calls: it registers
// what the plugin adds, looks prefabs and locations up by name, combines biome flags and loads an asset bundle
// from an assembly's resources. Where the real library hooks the game, one public method a moment is there
// for the host's part to call: vanilla prefabs ready, vanilla locations ready, config synchronized.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }

    public static class Logger
    {
        public static void LogMessage(object data) => Console.WriteLine($"[Message:Jotunn] {data}");
    }
}

namespace Jotunn.Extensions
{
    // Imported by the plugin, nothing called: only so that the import compiles.
    public static class ImportOnly { }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel { EveryoneMustHaveMod }

    public enum VersionStrictness { Minor }

    // Held, not acted on: the game's network handshake enforces it.
    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkCompatibilityAttribute : Attribute
    {
        public NetworkCompatibilityAttribute(CompatibilityLevel enforceModOnClients, VersionStrictness enforceSameVersion) { }
    }

    public static class AssetUtils
    {
        // The bundle in the assembly's resource whose name ends with bundleName, or null where there is none.
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            var resource = resourceAssembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(bundleName));
            return resource == null ? null : AssetBundle.LoadFromStream(resourceAssembly.GetManifestResourceStream(resource));
        }
    }
}

namespace Jotunn.Configs
{
    public class ConfigurationManagerAttributes
    {
        public bool IsAdminOnly { get; set; }
    }

    public class PieceConfig
    {
        public string PieceTable { get; set; }
        public string Category { get; set; }
        public RequirementConfig[] Requirements { get; set; }
    }

    public class RequirementConfig
    {
        public string Item { get; set; }
        public int Amount { get; set; }
        public bool Recover { get; set; }
    }

    public class CreatureConfig
    {
        public DropConfig[] DropConfigs { get; set; }
    }

    public class DropConfig
    {
        public string Item { get; set; }
        public float Chance { get; set; }
        public int MinAmount { get; set; }
        public int MaxAmount { get; set; }
        public bool OnePerPlayer { get; set; }
        public bool LevelMultiplier { get; set; }
    }

    public class LocationConfig
    {
        public Heightmap.Biome Biome { get; set; }
        public int Quantity { get; set; }
        public bool Priotized { get; set; }
        public float ExteriorRadius { get; set; }
        public float MinAltitude { get; set; }
        public bool ClearArea { get; set; }
        public float MinDistanceFromSimilar { get; set; }
    }
}

namespace Jotunn.Entities
{
    public class CustomLocalization
    {
        // Token to text, by language.
        public readonly Dictionary<string, Dictionary<string, string>> Translations = new Dictionary<string, Dictionary<string, string>>();

        public void AddTranslation(ref string language, Dictionary<string, string> tokens)
        {
            if (!Translations.TryGetValue(language, out var known))
                Translations[language] = known = new Dictionary<string, string>();
            foreach (var token in tokens)
                known[token.Key] = token.Value;
        }
    }

    public class CustomStatusEffect
    {
        public CustomStatusEffect(StatusEffect statusEffect, bool fixReference) => StatusEffect = statusEffect;

        public StatusEffect StatusEffect { get; }
    }

    public class CustomItem
    {
        public CustomItem(GameObject itemPrefab, bool fixReference) => Prefab = itemPrefab;

        public GameObject Prefab { get; }
    }

    public class CustomPrefab
    {
        public CustomPrefab(GameObject prefab, bool fixReference) => Prefab = prefab;

        public GameObject Prefab { get; }
    }

    // What a piece, a creature or a location holds: its prefab, and the config it is added with.
    public abstract class CustomEntity<TConfig>
    {
        protected CustomEntity(GameObject prefab, TConfig config)
        {
            Prefab = prefab;
            Config = config;
        }

        public GameObject Prefab { get; }

        public TConfig Config { get; }
    }

    public class CustomPiece : CustomEntity<PieceConfig>
    {
        public CustomPiece(GameObject piecePrefab, bool fixReference, PieceConfig pieceConfig) : base(piecePrefab, pieceConfig) { }
    }

    public class CustomCreature : CustomEntity<CreatureConfig>
    {
        public CustomCreature(GameObject creaturePrefab, bool fixReference, CreatureConfig creatureConfig) : base(creaturePrefab, creatureConfig) { }
    }

    public class CustomLocation : CustomEntity<LocationConfig>
    {
        public CustomLocation(GameObject exteriorPrefab, bool fixReference, LocationConfig locationConfig) : base(exteriorPrefab, locationConfig) { }
    }
}

namespace Jotunn.Managers
{
    public class LocalizationManager
    {
        public static LocalizationManager Instance { get; } = new LocalizationManager();

        readonly CustomLocalization localization = new CustomLocalization();

        public CustomLocalization GetLocalization() => localization;
    }

    public class ItemManager
    {
        public static ItemManager Instance { get; } = new ItemManager();

        public readonly List<CustomStatusEffect> StatusEffects = new List<CustomStatusEffect>();

        public readonly List<CustomItem> Items = new List<CustomItem>();

        public void AddStatusEffect(CustomStatusEffect customStatusEffect) => StatusEffects.Add(customStatusEffect);

        public void AddItem(CustomItem customItem) => Items.Add(customItem);
    }

    public class PrefabManager
    {
        public static PrefabManager Instance { get; } = new PrefabManager();

        public static event Action OnVanillaPrefabsAvailable;

        public readonly List<CustomPrefab> Prefabs = new List<CustomPrefab>();

        readonly List<GameObject> vanillaPrefabs = new List<GameObject>();

        public void AddPrefab(CustomPrefab customPrefab) => Prefabs.Add(customPrefab);

        // The host's part: the game's own prefabs are loaded.
        public static void VanillaPrefabsReady(params GameObject[] gamePrefabs)
        {
            Instance.vanillaPrefabs.AddRange(gamePrefabs);
            OnVanillaPrefabsAvailable?.Invoke();
        }

        public static class Cache
        {
            // A game or mod prefab of that name, or its component of type T.
            public static T GetPrefab<T>(string name) where T : UnityEngine.Object
            {
                var prefab = Instance.vanillaPrefabs.Concat(Instance.Prefabs.Select(custom => custom.Prefab)).FirstOrDefault(found => found.name == name);
                return prefab as T ?? prefab?.GetComponentInChildren<T>();
            }
        }
    }

    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        public readonly List<CustomPiece> Pieces = new List<CustomPiece>();

        public void AddPiece(CustomPiece customPiece) => Pieces.Add(customPiece);
    }

    public class CreatureManager
    {
        public static CreatureManager Instance { get; } = new CreatureManager();

        public readonly List<CustomCreature> Creatures = new List<CustomCreature>();

        public void AddCreature(CustomCreature customCreature) => Creatures.Add(customCreature);
    }

    public class ZoneManager
    {
        public static ZoneManager Instance { get; } = new ZoneManager();

        public static event Action OnVanillaLocationsAvailable;

        public readonly List<CustomLocation> Locations = new List<CustomLocation>();

        readonly GameObject container = new GameObject("Location containers");

        // The world's vanilla location of that name, or null.
        public ZoneSystem.ZoneLocation GetZoneLocation(string name) =>
            ZoneSystem.instance?.m_locations.FirstOrDefault(location => location.m_prefabName == name);

        // A copy of the location's prefab, kept in the manager's container until the location is added.
        public GameObject CreateLocationContainer(GameObject gameObject) => UnityEngine.Object.Instantiate(gameObject, container.transform);

        public void AddCustomLocation(CustomLocation customLocation) => Locations.Add(customLocation);

        public static Heightmap.Biome AnyBiomeOf(params Heightmap.Biome[] biomes) =>
            biomes.Aggregate((Heightmap.Biome)0, (any, biome) => any | biome);

        // The host's part: the world's vanilla locations are loaded (ZoneSystem.instance holds them).
        public static void VanillaLocationsReady() => OnVanillaLocationsAvailable?.Invoke();
    }

    public class ConfigurationSynchronizationEventArgs : EventArgs
    {
        public bool InitialSynchronization { get; set; }
    }

    public class SynchronizationManager
    {
        public static event EventHandler<ConfigurationSynchronizationEventArgs> OnConfigurationSynchronized;

        static bool synchronized;

        // The host's part: the server's configuration has reached this client.
        public static void ConfigurationSynchronized()
        {
            OnConfigurationSynchronized?.Invoke(null, new ConfigurationSynchronizationEventArgs { InitialSynchronization = !synchronized });
            synchronized = true;
        }
    }
}
