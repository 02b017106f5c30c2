// Plain stand-in of Valheim's own types (assembly_valheim), not the game: the world's locations, the
// biome flags with the game's values, and the base of status effects.
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZoneSystem
{
    public static ZoneSystem instance;

    public List<ZoneLocation> m_locations = new List<ZoneLocation>();

    public class ZoneLocation
    {
        public string m_prefabName;
        public GameObject m_prefab;
    }
}

public class Heightmap
{
    [Flags]
    public enum Biome
    {
        Meadows = 1,
        Swamp = 2,
        Mountain = 4,
        BlackForest = 8,
        Plains = 16,
        Mistlands = 512,
    }
}

public class StatusEffect : ScriptableObject { }
