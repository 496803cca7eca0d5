/*
 * Checks that the EventsManager's OnDestroy drops handlers added earlier, that tempo beats toggle
 * the Animator's StateChange bool, that speed settings reach the Animator, and the results of the
 * int range extension methods.
 */
using UnityEngine;
using Xunit;

public class EventsAndAnimationTests
{
    [Fact]
    public void OnDestroyDropsEarlierSubscribers()
    {
        GameObject events = new GameObject("EventsManager");
        events.AddComponent<EventsManager>();
        int beats = 0, exits = 0;
        EventsManager.OnTempoBeat += () => beats++;
        EventsManager.OnPigeonkExit += p => exits++;

        events.SendMessage("OnDestroy");
        // If OnDestroy had left these events null, invoking them here would throw
        // NullReferenceException; had the handlers survived, both counters would read 1.
        EventsManager.OnTempoBeat();
        EventsManager.OnPigeonkExit(events);

        Assert.Equal(0, beats);
        Assert.Equal(0, exits);
    }

    [Fact]
    public void BeatsFlipStateChangeAndSpeedReachesTheAnimator()
    {
        GameObject character = new GameObject("Character");
        Animator animator = character.AddComponent<Animator>();
        CharacterAnimationController controller = character.AddComponent<CharacterAnimationController>();
        character.SendMessage("Awake");

        EventsManager.OnTempoBeat();
        Assert.True(animator.GetBool("StateChange"));
        EventsManager.OnTempoBeat();
        Assert.False(animator.GetBool("StateChange"));

        controller.SetAnimationSpeed(2);
        Assert.Equal(2, animator.speed);
        // This writes the private field directly, so only LateUpdate can carry the 3.5 over to the
        // Animator.
        Scene.Inspector(controller, "AnimationSpeed", 3.5f);
        character.SendMessage("LateUpdate");
        Assert.Equal(3.5f, animator.speed);

        // A third beat would turn StateChange true again; it staying false shows the controller
        // unsubscribed.
        character.SendMessage("OnDestroy");
        EventsManager.OnTempoBeat();
        Assert.False(animator.GetBool("StateChange"));
    }

    /// <summary>
    /// With bounds 1 and 3, both ends count as inside for the inclusive check and outside for the
    /// exclusive one; 2 within 2..2 is inclusive only, and reversed bounds 3..1 fail both.
    /// </summary>
    [Theory]
    [InlineData(2, 1, 3, true, true)]
    [InlineData(1, 1, 3, true, false)]
    [InlineData(3, 1, 3, true, false)]
    [InlineData(0, 1, 3, false, false)]
    [InlineData(4, 1, 3, false, false)]
    [InlineData(2, 2, 2, true, false)]
    [InlineData(2, 3, 1, false, false)]
    public void RangeChecks(int actual, int lower, int upper, bool inclusive, bool exclusive)
    {
        Assert.Equal(inclusive, actual.IsBetweenInclusive(lower, upper));
        Assert.Equal(exclusive, actual.IsBetweenExclusive(lower, upper));
    }
}
