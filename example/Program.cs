// Does the host's part: loads SkipVoid as BepInEx would, opens its Remix page and plays the scenes it hooks.
// Usage: KEY1 KEY2 CAMPAIGN [HELD...]
using System;
using System.Linq;
using Menu.Remix.MixedUI;
using MoreSlugcats;
using SkipVoid;
using UnityEngine;

// OnModsInit runs only the hooks added so far, so OnEnable has to come first or no page is
// registered under "skipvoid".
new Plugin().OnEnable();
new RainWorld().OnModsInit();

// Open the registered page as the Remix menu does
OptionInterface page = MachineConnector.pages["skipvoid"];
page.Initialize();
// Each item is either a key binder or a label; anything else makes the cast throw.
foreach (object item in page.Tabs[0].items)
{
    Console.WriteLine(item is OpKeyBinder binder ? $"key binder: {binder.cfg.key}" : $"label: {((OpLabel)item).text}");
}

// Keys as a saved config would set them, and the keys held down
Options.skipKey1.Value = Enum.Parse<KeyCode>(args[0]);
Options.skipKey2.Value = Enum.Parse<KeyCode>(args[1]);
// Every argument after the third names a held key, and Enum.Parse throws on a name KeyCode lacks.
Input.held = new(args.Skip(3).Select(Enum.Parse<KeyCode>));

RainWorldGame game = new RainWorldGame();
game.GetStorySession.saveStateNumber = args[2];
// Full submersion; the tests show 0.5 gives no skip.
game.FirstRealizedPlayer.Submersion = 1f;

MSCRoomSpecificScript.SI_SAINTENDING ending = new() { room = new Room { game = game } };
ending.Update(false);
// finalEndingFade stays null unless the ending was skipped.
Console.WriteLine($"Saint ending: ghostFlash {ending.ghostFlash}, finalEndingFade {ending.finalEndingFade?.color}");

VoidSea.VoidSeaScene sea = new() { room = new Room { game = game }, playerInRoom = true };
sea.Update(false);
Console.WriteLine($"Void Sea: slideshow {game.exitedToSlideShow}, saintEndPhase {sea.saintEndPhase}, fadeOutSaint {sea.fadeOutSaint}");
// The loop casts each room object to FadeOut and throws on any other kind.
foreach (FadeOut fade in sea.room.objects)
{
    Console.WriteLine($"added: FadeOut {fade.color}");
}
