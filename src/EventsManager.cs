using UnityEngine;
using System;

/// <summary>
/// Each event starts as an empty delegate so that raising it with no subscribers never throws a
/// null reference.
/// </summary>
public class EventsManager : UnityEngine.MonoBehaviour
{
	//static event for when a pigeon collects a pickup
	public static System.Action<Pickup> OnPigeonPickupCollected = delegate (Pickup pickup) { return; };

	//static event for when a hawk hit the bounding box
	public static System.Action OnHawkHit = delegate() { return; };

	//static event for when a pigeon gets caught
	public static System.Action<GameObject, GameObject> OnPigeonkCatched = delegate (GameObject hawk, GameObject pigeon) { return; };

	//static event for when a pigeon exits
	public static System.Action<GameObject> OnPigeonkExit = delegate (GameObject pigeon) { return; };
	//static event for when a pigeon exits through the gorol exit
	public static System.Action<GameObject> OnPegeonExitGorol = delegate (GameObject pigeon) { return; };

	//static event for when the pigeon dies (protection time is 0)
	public static System.Action OnPigeonKilled = delegate() { return; };

	//static event for when the pigeon is released
	public static System.Action OnPigeonReleased = delegate (){ return; };

	//static event for when an objective has been completed
	public static System.Action<Objective> OnObjectiveComplete = delegate (Objective objective){ return; };

	//static event for when an objective has been failed
	public static System.Action<Objective> OnObjectiveFailed = delegate (Objective objective){ return; };

	//static event for when the game is ended
	public static System.Action OnGameEnd = delegate (){ return; };
    //static event for when the tempo is in beat
    public static System.Action OnTempoBeat = delegate () { return; };
    //static event for when the main theme is played
    public static System.Action OnPlayMainTheme = delegate () { return; };
    //static event for when the pigeon hits an NPC; passes both objects' names
    public static System.Action<string, string> OnPigeonNPCHit = delegate (string go1, string go2) { return; };


    /// <summary>
    /// Resets every event to an empty delegate when this object is destroyed, so subscribers from
    /// the ending scene are dropped and not called after their objects are gone. Any event added
    /// above must also be reset here, or its old subscribers stay attached.
    /// </summary>
    void OnDestroy(){
		OnPigeonPickupCollected = delegate(Pickup pickup) { return; };
		OnHawkHit = delegate() { return; };
		OnPigeonkCatched = delegate (GameObject hawk, GameObject pigeon) { return; };
		OnPigeonkExit = delegate (GameObject pigeon) { return; };
		OnPegeonExitGorol = delegate (GameObject pigeon) { return; };
		OnPigeonKilled = delegate () { return; };
		OnPigeonReleased = delegate () { return; };
		OnObjectiveComplete = delegate (Objective objective) { return; };
		OnObjectiveFailed = delegate (Objective objective) { return; };
		OnGameEnd = delegate () { return; };
        OnTempoBeat = delegate () { return; };
        OnPlayMainTheme = delegate () { return; };
        OnPigeonNPCHit = delegate (string go1, string go2) { return; };
    }
}
