// Stand-in for BepInEx: the plug-in attribute and base class, and the configurable of Remix with its holder.
namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        /// <summary>
        /// Ignores its arguments, unlike BepInEx, which keeps them.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
}

namespace BepInEx.Configuration
{
    public class Configurable<T>
    {
        public string key;
        public T Value;
    }

    public class ConfigHolder
    {
        public Configurable<T> Bind<T>(string key, T value, object info) => new() { key = key, Value = value };
    }
}
