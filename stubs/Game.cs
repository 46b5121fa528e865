// Stand-in for Rain World (Assembly-CSharp) and its generated On.* hooks: each game method runs the
// hooks added to it, handing them an orig that runs the game's own body, which is empty here.
using System.Collections.Generic;
using UnityEngine;
using SaintEnding = MoreSlugcats.MSCRoomSpecificScript.SI_SAINTENDING;
using Scene = VoidSea.VoidSeaScene;

public class RainWorld
{
    public void OnModsInit() => On.RainWorld.Call(this);
}

public class RainWorldGame
{
    /// <summary>
    /// A player always exists here, whereas the game's FirstRealizedPlayer is null when no player
    /// is realized.
    /// </summary>
    public RWCustom.Player FirstRealizedPlayer = new();
    public RWCustom.StoryGameSession GetStorySession = new();
    public bool exitedToSlideShow;

    /// <summary>
    /// Only sets the flag, whereas the game's method leaves the session for the Void Sea slideshow.
    /// </summary>
    public void ExitToVoidSeaSlideShow() => exitedToSlideShow = true;
}

public class Room
{
    public RainWorldGame game;
    public List<object> objects = new();

    public void AddObject(object obj) => objects.Add(obj);
}

namespace RWCustom
{
    public class Player
    {
        public float Submersion;
    }

    public class StoryGameSession
    {
        public string saveStateNumber;
    }
}

namespace VoidSea
{
    public class VoidSeaScene
    {
        public enum SaintEndingPhase { Inactive, Drowned }

        public Room room;
        public bool playerInRoom;
        public float fadeOutSaint, timeInSaintPhase;
        public SaintEndingPhase saintEndPhase;

        public void Update(bool eu) => On.VoidSea.VoidSeaScene.Call(this, eu);
    }
}

namespace MoreSlugcats
{
    public record FadeOut(Room room, Color color, float duration, bool fadeIn);

    public static class MoreSlugcatsEnums
    {
        public static class SlugcatStatsName
        {
            public const string Saint = "Saint";
        }
    }

    public static class MSCRoomSpecificScript
    {
        public class SI_SAINTENDING
        {
            public Room room;
            public FadeOut finalEndingFade;
            public bool ghostFlash;

            public void Update(bool eu) => On.MoreSlugcats.MSCRoomSpecificScript.SI_SAINTENDING.Call(this, eu);
        }
    }
}

namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        public static event hook_OnModsInit OnModsInit;

        internal static void Call(global::RainWorld self) => OnModsInit?.Invoke(s => { }, self);
    }
}

namespace On.VoidSea
{
    public static class VoidSeaScene
    {
        public delegate void orig_Update(Scene self, bool eu);
        public delegate void hook_Update(orig_Update orig, Scene self, bool eu);
        public static event hook_Update Update;

        internal static void Call(Scene self, bool eu) => Update?.Invoke((s, e) => { }, self, eu);
    }
}

namespace On.MoreSlugcats
{
    public static class MSCRoomSpecificScript
    {
        public static class SI_SAINTENDING
        {
            public delegate void orig_Update(SaintEnding self, bool eu);
            public delegate void hook_Update(orig_Update orig, SaintEnding self, bool eu);
            public static event hook_Update Update;

            internal static void Call(SaintEnding self, bool eu) => Update?.Invoke((s, e) => { }, self, eu);
        }
    }
}
