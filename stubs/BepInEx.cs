// Stand-in for BepInEx, the host's plug-in loader: its attributes, the plug-in base class and its console log.
using System;

namespace BepInEx {
    public class BepInPlugin : Attribute {
        public string Name { get; }
        /// <summary>
        /// Keeps only the name, dropping guid and version, which BepInEx's attribute also exposes.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) => Name = name;
    }

    public class BepInProcess : Attribute {
        public BepInProcess(string processName) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour {
        protected Logging.ManualLogSource Logger { get; }
        protected BaseUnityPlugin() => Logger = new Logging.ManualLogSource(((BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin))).Name);
    }
}

namespace BepInEx.Logging {
    public class ManualLogSource {
        readonly string sourceName;
        public ManualLogSource(string sourceName) => this.sourceName = sourceName;
        public void LogMessage(object data) => Console.WriteLine($"[Message:{sourceName}] {data}");
    }
}
