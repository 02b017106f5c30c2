// Plain stand-in of the BepInEx mod loader, not the loader: the plugin attributes (held, not acted on),
// a plugin's Config file under BepInEx/config of the game folder (the folder the program runs in), and
// its Logger, which writes to the console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Version is dropped in this stub, while BepInEx parses it and keeps it in a Version
        /// property.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
        }

        public string GUID { get; }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInIncompatibility : Attribute
    {
        public BepInIncompatibility(string IncompatibilityGUID) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency = 1 }

        public BepInDependency(string DependencyGUID, DependencyFlags Flags) { }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            var plugin = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Config = new ConfigFile(Path.Combine(Directory.GetCurrentDirectory(), "BepInEx", "config", plugin.GUID + ".cfg"));
            Logger = new ManualLogSource(plugin.Name);
        }

        public ConfigFile Config { get; }

        protected ManualLogSource Logger { get; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        readonly string source;

        public ManualLogSource(string source) => this.source = source;

        public void LogMessage(object data) => Console.WriteLine($"[Message:{source}] {data}");

        public void LogWarning(object data) => Console.WriteLine($"[Warning:{source}] {data}");
    }
}

namespace BepInEx.Configuration
{
    // The values in the file are read when it is opened (one that is not of the setting's type gives a warning and the
    // default); every bound entry is written back under its section.
    public class ConfigFile
    {
        readonly string path;
        readonly Dictionary<(string section, string key), string> inFile = new Dictionary<(string, string), string>();
        readonly List<(string section, string key, string description, string value)> bound = new List<(string, string, string, string)>();

        public ConfigFile(string path)
        {
            this.path = path;
            if (!File.Exists(path))
                return;
            var section = "";
            foreach (var line in File.ReadAllLines(path).Select(line => line.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2);
                else if (!line.StartsWith("#") && line.Contains("="))
                    inFile[(section, line.Substring(0, line.IndexOf('=')).Trim())] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// False unless set in this stub; BepInEx defaults it to true, so each Bind saves the file.
        /// </summary>
        public bool SaveOnConfigSet { get; set; }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            var value = defaultValue;
            if (inFile.TryGetValue((section, key), out var text))
                try
                {
                    value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    new ManualLogSource("BepInEx").LogWarning($"[{section}] {key} = {text} is no {typeof(T).Name}; the default {defaultValue} is used");
                }
            var written = value is bool ? value.ToString().ToLowerInvariant() : Convert.ToString(value, CultureInfo.InvariantCulture);
            bound.Add((section, key, configDescription.Description, written));
            if (SaveOnConfigSet)
                Save();
            return new ConfigEntry<T>(value);
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, bound.GroupBy(entry => entry.section).OrderBy(group => group.Key).SelectMany(group =>
                new[] { "[" + group.Key + "]", "" }.Concat(group.SelectMany(entry =>
                    new[] { "## " + entry.description, entry.key + " = " + entry.value, "" }))));
        }
    }

    public class ConfigEntry<T>
    {
        internal ConfigEntry(T value) => Value = value;

        /// <summary>
        /// Read-only in this stub; BepInEx lets Value be set and then raises SettingChanged.
        /// </summary>
        public T Value { get; }
    }

    public class ConfigDescription
    {
        /// <summary>
        /// The acceptable values and tags are dropped in this stub; BepInEx keeps them, and
        /// acceptable values limit what Value can hold.
        /// </summary>
        public ConfigDescription(string description, AcceptableValueBase acceptableValues, params object[] tags) =>
            Description = description;

        public string Description { get; }
    }

    public abstract class AcceptableValueBase { }
}
