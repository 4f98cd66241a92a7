// Stand-in for BepInEx, the game's plug-in loader (BepInEx.dll), which no registry here serves: only the
// members that src/ calls. The config file is really read and written, in the form that Bind reads back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Version is dropped in this stub; BepInEx's attribute keeps it as its Version property.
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
    public class BepInDependency : Attribute
    {
        /// <summary>
        /// The dependency is ignored here, while BepInEx stores its GUID and skips loading a
        /// plug-in whose hard dependency is missing.
        /// </summary>
        public BepInDependency(string DependencyGUID)
        {
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            BepInPlugin plugin = GetType().GetCustomAttribute<BepInPlugin>();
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
        private readonly string sourceName;

        public ManualLogSource(string sourceName)
        {
            this.sourceName = sourceName;
        }

        public void LogInfo(object data)
        {
            Console.WriteLine($"[Info: {sourceName}] {data}");
        }

        public void LogError(object data)
        {
            Console.WriteLine($"[Error: {sourceName}] {data}");
        }
    }
}

namespace BepInEx.Configuration
{
    /// <summary>
    /// A config file of "[Section]" lines and "Key = Value" lines beneath them; lines that start
    /// with '#' are comments. Keys and values are trimmed.
    /// </summary>
    public class ConfigFile
    {
        private readonly string configFilePath;
        private readonly Dictionary<string, string> savedValues = new Dictionary<string, string>();
        private readonly List<ConfigEntryBase> entries = new List<ConfigEntryBase>();

        public ConfigFile(string configFilePath)
        {
            this.configFilePath = configFilePath;
            if (!File.Exists(configFilePath))
            {
                return;
            }

            string section = "";
            foreach (string rawLine in File.ReadAllLines(configFilePath))
            {
                string line = rawLine.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                }
                else if (!line.StartsWith("#") && equals > 0)
                {
                    savedValues[section + "." + line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            // A key that is bound again gives the entry it already has.
            ConfigEntry<T> entry = entries.OfType<ConfigEntry<T>>()
                .FirstOrDefault(bound => bound.Section == section && bound.Key == key);
            if (entry != null)
            {
                return entry;
            }

            entry = new ConfigEntry<T>(section, key, description);
            entry.Value = savedValues.TryGetValue(section + "." + key, out string saved)
                ? (T)Convert.ChangeType(saved, typeof(T), CultureInfo.InvariantCulture)
                : defaultValue;
            entries.Add(entry);
            return entry;
        }

        /// <summary>
        /// Keys read from the file but never bound are lost on save in this stub, whereas BepInEx
        /// writes such orphaned entries back.
        /// </summary>
        public void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (IGrouping<string, ConfigEntryBase> section in entries.GroupBy(entry => entry.Section))
            {
                text.AppendLine($"[{section.Key}]").AppendLine();
                foreach (ConfigEntryBase entry in section)
                {
                    text.AppendLine($"## {entry.Description}")
                        .AppendLine($"{entry.Key} = {Convert.ToString(entry.BoxedValue, CultureInfo.InvariantCulture)}")
                        .AppendLine();
                }
            }

            Directory.CreateDirectory(Path.GetDirectoryName(configFilePath));
            File.WriteAllText(configFilePath, text.ToString());
        }
    }

    public abstract class ConfigEntryBase
    {
        internal ConfigEntryBase(string section, string key, string description)
        {
            Section = section;
            Key = key;
            Description = description;
        }

        internal string Section { get; }

        internal string Key { get; }

        internal string Description { get; }

        internal abstract object BoxedValue { get; }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        internal ConfigEntry(string section, string key, string description)
            : base(section, key, description)
        {
        }

        /// <summary>
        /// Setting Value writes nothing to the file here; in BepInEx, with SaveOnConfigSet on by
        /// default, a changed value is saved at once.
        /// </summary>
        public T Value { get; set; }

        internal override object BoxedValue
        {
            get { return Value; }
        }
    }
}
