using BepInEx;
using UnityEngine;
using MoreSlugcats;
using RWCustom;
using VoidSea;
using static MoreSlugcats.MSCRoomSpecificScript;

namespace SkipVoid
{
    /// <summary>
    /// These values must match the GUID field, because MachineConnector registers the options under
    /// that field.
    /// </summary>
    [BepInPlugin("skipvoid", "SkipVoid", "1.0.0")] // mod identifiers
    public class Plugin : BaseUnityPlugin
    {
        public static string GUID = "skipvoid";
        public static string Name = "SkipVoid";
        public static string Version = "1.0.0";

        /// <summary>
        /// Set by CheckForNone before each input check. True means skipKey2 is unbound, so GetInput
        /// reads skipKey1 alone.
        /// </summary>
        public bool isKeyNone;

        public void OnEnable()
        {
            // Void Sea ascension without Saint memory disabled
            On.VoidSea.VoidSeaScene.Update += VoidSeaScene_Update;

            // Void Sea ascension with Saint memory disabled
            On.MoreSlugcats.MSCRoomSpecificScript.SI_SAINTENDING.Update += SI_SAINTENDING_Update;

            // Register options interface
            On.RainWorld.OnModsInit += RainWorld_OnModsInit;
        }

        private void SI_SAINTENDING_Update(On.MoreSlugcats.MSCRoomSpecificScript.SI_SAINTENDING.orig_Update orig, MoreSlugcats.MSCRoomSpecificScript.SI_SAINTENDING self, bool eu)
        {
            // The original runs first, so on a skip frame the fade and ghostFlash set below
            // override that frame's update.
            orig(self, eu);

            // Refreshed before GetInput so a key rebound in the menu takes effect on the next
            // frame.
            CheckForNone();
            if (GetInput())
            {
                self.finalEndingFade = new FadeOut(self.room, Color.black, 100f, false);
                self.room.AddObject(self.finalEndingFade);
                self.ghostFlash = true;
            }
        }

        private void VoidSeaScene_Update(On.VoidSea.VoidSeaScene.orig_Update orig, VoidSea.VoidSeaScene self, bool eu)
        {
            orig(self, eu);

            // Checking if keybinds are set (if at least something is set, since second key is optional)
            if (Options.skipKey1 is not null && Options.skipKey1.Value is not KeyCode.None || Options.skipKey2 is not null && Options.skipKey2.Value is not KeyCode.None)
            {
                CheckForNone();

                // Activate when player in void sea and pressed skip1 key
                if (self.playerInRoom && self.room.game.FirstRealizedPlayer.Submersion > 0.5f && GetInput())
                {
                    // Check for the Saint campaign
                    if (self.room.game.GetStorySession.saveStateNumber != MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Saint)
                    {
                        // Non-Saint campaigns jump straight to the slideshow. The return ends this
                        // hook for the frame.
                        self.room.game.ExitToVoidSeaSlideShow();
                        return;
                    }
                    else // For saint exit to void sea slideshow, because it skips either way for some reason
                    {
                        // Saint is forced into the Drowned phase with phase time reset to 0 and a
                        // fade timer of 120.
                        self.fadeOutSaint = 120f;
                        self.saintEndPhase = VoidSea.VoidSeaScene.SaintEndingPhase.Drowned;
                        self.timeInSaintPhase = 0f;
                        self.room.AddObject(new MoreSlugcats.FadeOut(self.room, Color.white, 100f, false));
                    }
                }
            }
        }

        private void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
        {
            orig(self);
            try
            {
                // Registered after the original OnModsInit. A failure is only logged, so the skip
                // hooks stay active without a menu.
                MachineConnector.SetRegisteredOI(GUID, new Options());
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogError($"Machine connector encountered exception {ex}");
            }
        }

        // Methods

        // Checking for KeyCode.None, which will make things not work properly, because value retuns unbound key (since config not saved)
        public void CheckForNone()
        {
            if (Options.skipKey2.Value == KeyCode.None)
            {
                isKeyNone = true;
            }
            else
            {
                isKeyNone = false;
            }
        }

        // Combination or single key. Inside void sea it skips the sequence
        public bool GetInput()
        {
            // With both keys bound, both must be down in the same frame.
            if (!isKeyNone)
                return Input.GetKey(Options.skipKey1.Value) && Input.GetKey(Options.skipKey2.Value);

            else
                return Input.GetKey(Options.skipKey1.Value);
        }
    }
}
