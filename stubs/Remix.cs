// Stand-in for Rain World's Remix: the options page, its registry and the items of a tab.
using System.Collections.Generic;
using BepInEx.Configuration;
using Menu.Remix.MixedUI;
using UnityEngine;

public class OptionInterface
{
    public ConfigHolder config = new();
    public OpTab[] Tabs;

    public virtual void Initialize() { }
}

public static class MachineConnector
{
    // Registered pages by mod id, for the host to open
    public static Dictionary<string, OptionInterface> pages = new();

    public static void SetRegisteredOI(string modId, OptionInterface oi) => pages[modId] = oi;
}

namespace Menu.Remix.MixedUI
{
    public class OpTab
    {
        public List<object> items = new();

        /// <summary>
        /// Drops owner and name, which Remix keeps for the tab.
        /// </summary>
        public OpTab(OptionInterface owner, string name) { }

        public void AddItems(params object[] elements) => items.AddRange(elements);
    }

    public class OpKeyBinder
    {
        public enum BindController { AnyController }

        public Configurable<KeyCode> cfg;

        public OpKeyBinder(Configurable<KeyCode> config, Vector2 pos, Vector2 size, bool collisionCheck, BindController controller) => cfg = config;
    }

    public class OpLabel
    {
        public string text;

        public OpLabel(Vector2 pos, Vector2 size, string text, bool bigText) => this.text = text;
    }
}
