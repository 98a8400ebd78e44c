// Stand-in for the BepInEx mod loader: only what src/plugin.cs uses. It does the loader's part of
// reading the plugin's [BepInPlugin] and naming its logger after it.
using System;
using UnityEngine;

namespace BepInEx
{
    /// <summary>
    /// Gives each plugin its BepInPlugin attribute and a logger named after that attribute's Name;
    /// without the attribute, this stub uses the type name, where BepInEx throws.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = new Version(Version);
        }

        public string GUID { get; }
        public string Name { get; }
        public Version Version { get; }
    }

    public class PluginInfo
    {
        public BepInPlugin Metadata { get; internal set; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            Info = new PluginInfo { Metadata = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin)) };
            Logger = new Logging.ManualLogSource(Info.Metadata?.Name ?? GetType().Name);
        }

        public PluginInfo Info { get; }
        protected Logging.ManualLogSource Logger { get; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName) => SourceName = sourceName;

        public string SourceName { get; }

        public void LogInfo(object data) => Console.WriteLine($"[Info   :{SourceName}] {data}");
    }
}
