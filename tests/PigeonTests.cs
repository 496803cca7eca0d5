/*
 * Checks that a pigeon's collision and trigger messages raise the EventsManager events only when
 * its PlayerController type is PLAYER, and that triggers are told apart by their tag.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PigeonTests
{
    [Theory]
    [InlineData(PlayerController.PlayerType.PLAYER, true)]
    [InlineData(PlayerController.PlayerType.NPC, false)]
    public void OnlyAPlayerReportsCollisionsAndExitsByTag(PlayerController.PlayerType type, bool reports)
    {
        List<string> raised = new List<string>();
        // Handlers from the earlier theory row stay attached to the static events but write to
        // their own list, so raised sees only this row's events.
        EventsManager.OnPigeonNPCHit += (a, b) => raised.Add($"NPCHit {a} {b}");
        EventsManager.OnPigeonkExit += p => raised.Add("Exit " + p.name);
        EventsManager.OnPegeonExitGorol += p => raised.Add("ExitGorol " + p.name);
        GameObject pigeon = new GameObject("Pigeon");
        pigeon.AddComponent<MovementController>();
        pigeon.AddComponent<PlayerController>()._PlayerType = type;
        pigeon.AddComponent<CharactersCollision>();
        pigeon.SendMessage("Awake");

        pigeon.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject("Other")));
        foreach (string tag in new[] { TagHelper.EXIT, TagHelper.EXIT_GOROL, "Untagged" })
        {
            GameObject trigger = new GameObject("Trigger") { tag = tag };
            pigeon.SendMessage("OnTriggerEnter2D", trigger.AddComponent<Collider2D>());
        }

        // The order follows the sends: the collision first, then Exit, then ExitGorol. The
        // Untagged trigger adds nothing, and an NPC raises nothing at all.
        Assert.Equal(reports ? new[] { "NPCHit Pigeon Other", "Exit Pigeon", "ExitGorol Pigeon" } : new string[0], raised);
    }
}
