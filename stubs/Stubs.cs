// Stand-ins for BepInEx and the game's Player and Skills: only what src/Plugin.cs calls.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID;
        public BepInPlugin(string guid, string name, string version) { GUID = guid; }
    }

    public class BaseUnityPlugin
    {
        protected Configuration.ConfigFile Config;

        public BaseUnityPlugin()
        {
            Config = new Configuration.ConfigFile("BepInEx/config/" + GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg");
            // Real BepInEx plugins get Awake from Unity, not from their constructor.
            GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T> { public T Value; }

    public class ConfigFile
    {
        private string[] lines;

        public ConfigFile(string path)
        {
            lines = File.Exists(path) ? File.ReadAllLines(path) : [];
        }

        /// <summary>
        /// Unlike BepInEx, ignores section and description, matches the key in any section and
        /// never saves the default to the file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            ConfigEntry<T> entry = new() { Value = defaultValue };
            foreach (string line in lines)
            {
                string[] pair = line.Split('=', 2);
                if (pair.Length == 2 && pair[0].Trim() == key)
                    entry.Value = (T)Convert.ChangeType(pair[1].Trim(), typeof(T), CultureInfo.InvariantCulture);
            }
            return entry;
        }
    }
}

public class Player
{
    public static Player m_localPlayer;
    public float m_runLevel;

    public float GetSkillLevel(Skills.SkillType skill) { return m_runLevel; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public float GetMaxCarryWeight() { return 300f; }
}

public class Skills { public enum SkillType { Run } }
