using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using ChestsAndThings;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChestsAndThings.Tests;

// Each test runs in a world of its own, as a new game would: the plugin, the stand-ins and the tests are
// loaded anew (their registries and events start empty), and the game folder is a new empty one.
public class World : AssemblyLoadContext
{
    static readonly string bin = Path.GetDirectoryName(typeof(World).Assembly.Location)!;

    /// <summary>
    /// Collectible, so each world's assemblies can be unloaded after its test.
    /// </summary>
    World() : base(isCollectible: true) { }

    /// <summary>
    /// Only these three are loaded anew. Returning null defers all others, such as xUnit, to the
    /// default context, so Assert and its exceptions stay the runner's own types.
    /// </summary>
    protected override Assembly? Load(AssemblyName name) =>
        name.Name is "Stubs" or "ChestsAndThings" or "ChestsAndThings.Tests" ? LoadFromAssemblyPath(Path.Combine(bin, name.Name + ".dll")) : null;

    // Outside a world: runs the calling test again in a new world and returns true. Inside: returns false.
    public static bool Enter(object test, [CallerMemberName] string method = "")
    {
        // The default context means the runner's own call, outside any world.
        if (GetLoadContext(test.GetType().Assembly) != Default)
            return false;
        // ConfigPath and other relative paths then resolve in a fresh empty folder for each test.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        var type = new World().LoadFromAssemblyName(test.GetType().Assembly.GetName()).GetType(test.GetType().FullName!)!;
        try { type.GetMethod(method)!.Invoke(Activator.CreateInstance(type), null); }
        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException!).Throw(); }
        // The caller returns at once, so the test body runs only inside the new world.
        return true;
    }

    public static readonly string ConfigPath = Path.Combine("BepInEx", "config", "cynerel.ChestsAndThings.cfg");

    // A setting as a user writes it into the config file before the game starts.
    public static void Set(string section, bool enable)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath)!);
        // Appending lets several Set calls add several sections. bool.ToString gives "True", so it
        // is lowercased.
        File.AppendAllText(ConfigPath, $"[{section}]\nEnable = {enable.ToString().ToLower()}\n");
    }

    // Starts the plugin as BepInEx does: a GameObject gets MimicBundle, and Unity runs its Awake.
    public static MimicBundle Start() => new GameObject("BepInEx_Manager").AddComponent<MimicBundle>();

    // The world's vanilla locations, as Valheim loads them: each of those names with a blank prefab.
    public static List<ZoneSystem.ZoneLocation> Vanilla(params string[] names)
    {
        // Replaces any earlier instance. The returned list is the live m_locations, so the test
        // sees what the plugin places into these prefabs.
        ZoneSystem.instance = new ZoneSystem();
        ZoneSystem.instance.m_locations.AddRange(names.Select(name => new ZoneSystem.ZoneLocation { m_prefabName = name, m_prefab = new GameObject(name) }));
        return ZoneSystem.instance.m_locations;
    }

    // What the plugin and the stand-ins write to the console while act runs.
    public static string Logged(Action act)
    {
        var console = new StringWriter();
        var was = Console.Out;
        // Console output is restored in finally, so it is restored even when act throws.
        Console.SetOut(console);
        try { act(); }
        finally { Console.SetOut(was); }
        return console.ToString();
    }
}
