using BepInEx.Configuration;
using Menu.Remix.MixedUI;
using UnityEngine;

namespace SkipVoid
{
    // This class is used to create the options interface which will later be seen in the Remix config menu.
    public class Options : OptionInterface
    {
        // Create a reference to the key we want to take from the config
        public static Configurable<KeyCode> skipKey1;
        /// <summary>
        /// Optional second key. While it stays at KeyCode.None, Plugin treats skipKey1 as a
        /// single-key bind; otherwise both keys must be held together.
        /// </summary>
        public static Configurable<KeyCode> skipKey2;

        // Initializing the config options
        public Options()
        {
            // Bind the keys as new Configurables, and tell the config which value to take
            // In this case we take the skip1 KeyCode and second one to use it as a combination
            skipKey1 = config.Bind<KeyCode>("skipKey1", KeyCode.None, null);
            // Both keys default to KeyCode.None, so the Void Sea scene hook does nothing until the
            // player binds at least one key in the menu.
            skipKey2 = config.Bind<KeyCode>("skipKey2", KeyCode.None, null);
        }

        // The OptionInterface will call this method after it has been added
        public override void Initialize()
        {
            // Always call the base method
            base.Initialize();

            // Create a new OpTab, OpTabs are the pages you see in the options menu
            OpTab[] tabs = new OpTab[]
            {
                new OpTab(this, "")
            };

            // Set up positioning of the UI components
            float binderX = 165f, binderY = 350f;
            // The second binder is placed 145 to the right: the 125 width plus a 20 gap, putting
            // it at x = 310.
            Vector2 binderSize = new Vector2(125f, 30f);

            // Create a new OpKeyBinder for the first key, set its starting position and size then call AddItems to add it to the OpTab you want to use it in
            OpKeyBinder skipKey1Binder = new OpKeyBinder(skipKey1, new Vector2(binderX, binderY), binderSize, false, OpKeyBinder.BindController.AnyController);

            // Create a new OpKeyBinder for second key
            OpKeyBinder skipKey2Binder = new OpKeyBinder(skipKey2, new Vector2(binderX + 145f, binderY), binderSize, false, OpKeyBinder.BindController.AnyController);

            // Create an OpLabel to act as a comment for the keys
            OpLabel keyComment = new OpLabel(new Vector2(100f, 385f), new Vector2(400f, 50f), "Set button/combination of buttons to skip Void Sea ascension sequence\nTo bind combination of buttons use both boxes, otherwise the second one should be set to \"None\"", bigText: false);

            // Create a new OpLabel as a header to explain what the config is used for
            OpLabel configHeader = new OpLabel(new Vector2(125f, 475f), new Vector2(350f, 75f), "~Configure keybinds~", bigText: true);

            // Add the components to the tab
            tabs[0].AddItems(skipKey1Binder, skipKey2Binder, keyComment, configHeader);
            // Tabs is assigned only after the items are added, exposing this single page to the
            // Remix menu.
            this.Tabs = tabs;
        }
    }
}
