/*
 * Checks the mod against the stubbed host. A static constructor enables the plug-in and fires
 * OnModsInit once, so every test shares the same hooks and registered page. Each test first calls
 * Keys to set both configured keys and the held set. Sea then builds a game with the given
 * campaign, player presence and submersion, and runs one VoidSeaScene.Update through the hook. The
 * assertions read what the hooks left behind: the slideshow flag, the Saint phase and fade, or the
 * objects added to the room.
 */
using Menu.Remix.MixedUI;
using MoreSlugcats;
using UnityEngine;
using VoidSea;
using Xunit;

namespace SkipVoid.Tests
{
    public class PluginTests
    {
        // The host loads the mod once per run, since hooks are static
        static PluginTests()
        {
            new Plugin().OnEnable();
            new RainWorld().OnModsInit();
        }

        static void Keys(KeyCode key1, KeyCode key2, params KeyCode[] held)
        {
            Options.skipKey1.Value = key1;
            Options.skipKey2.Value = key2;
            // A fresh set replaces the old one, so keys held in an earlier test don't carry over;
            // with no held arguments nothing is pressed.
            Input.held = new(held);
        }

        static VoidSeaScene Sea(string campaign, bool playerInRoom = true, float submersion = 1f)
        {
            var game = new RainWorldGame();
            game.GetStorySession.saveStateNumber = campaign;
            game.FirstRealizedPlayer.Submersion = submersion;
            var scene = new VoidSeaScene { room = new Room { game = game }, playerInRoom = playerInRoom };
            scene.Update(false);
            return scene;
        }

        [Fact]
        public void ModsInitRegistersOptionsPage()
        {
            var page = Assert.IsType<Options>(MachineConnector.pages["skipvoid"]);
            page.Initialize();
            var items = Assert.Single(page.Tabs).items;
            Assert.Same(Options.skipKey1, Assert.IsType<OpKeyBinder>(items[0]).cfg);
            Assert.Same(Options.skipKey2, Assert.IsType<OpKeyBinder>(items[1]).cfg);
            // The third item is only checked to be a label; its text is not.
            Assert.IsType<OpLabel>(items[2]);
            Assert.Equal("~Configure keybinds~", Assert.IsType<OpLabel>(items[3]).text);
        }

        [Fact]
        public void SingleKeySkipsVoidSea()
        {
            Keys(KeyCode.F, KeyCode.None, KeyCode.F);
            Assert.True(Sea("White").room.game.exitedToSlideShow);
        }

        [Fact]
        public void SaintVoidSeaDrownsWithoutExit()
        {
            Keys(KeyCode.F, KeyCode.None, KeyCode.F);
            var scene = Sea(MoreSlugcatsEnums.SlugcatStatsName.Saint);
            Assert.False(scene.room.game.exitedToSlideShow);
            Assert.Equal(VoidSeaScene.SaintEndingPhase.Drowned, scene.saintEndPhase);
            Assert.Equal(120f, scene.fadeOutSaint);
            Assert.Equal(Color.white, Assert.IsType<FadeOut>(Assert.Single(scene.room.objects)).color);
        }

        [Fact]
        public void CombinationNeedsBothKeys()
        {
            Keys(KeyCode.F, KeyCode.G, KeyCode.F);
            Assert.False(Sea("White").room.game.exitedToSlideShow);
            Keys(KeyCode.F, KeyCode.G, KeyCode.F, KeyCode.G);
            Assert.True(Sea("White").room.game.exitedToSlideShow);
        }

        [Fact]
        public void SingleKeySkipsSaintEndingAfterCombination()
        {
            // An update under the F and G setting with nothing held runs first, so the single-key
            // skip of the Saint ending is checked after a combination setting was in force.
            Keys(KeyCode.F, KeyCode.G);
            Sea("White");
            Keys(KeyCode.F, KeyCode.None, KeyCode.F);
            // This room is given no game, unlike the rooms Sea builds.
            var ending = new MSCRoomSpecificScript.SI_SAINTENDING { room = new Room() };
            ending.Update(false);
            Assert.True(ending.ghostFlash);
            Assert.Equal(Color.black, ending.finalEndingFade.color);
            Assert.Same(ending.finalEndingFade, Assert.Single(ending.room.objects));
        }

        [Fact]
        public void NoSkipOutsideOrAboveWater()
        {
            Keys(KeyCode.F, KeyCode.None, KeyCode.F);
            Assert.False(Sea("White", playerInRoom: false).room.game.exitedToSlideShow);
            // The second call keeps the player in the room but sets submersion to 0.5 instead of
            // the default 1.
            Assert.False(Sea("White", submersion: 0.5f).room.game.exitedToSlideShow);
        }
    }
}
