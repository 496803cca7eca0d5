// The host's part of a scene: builds its objects out of the game's classes, sets their serialized
// fields as the Inspector would, sends the engine's messages and prints what comes back.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Finds a private instance field by name and sets it by reflection; if no such field exists,
    /// GetField returns null and SetValue throws NullReferenceException.
    /// </summary>
    static void Inspector(object component, string field, object value) =>
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);

    /// <summary>
    /// The mode argument is used as a field name, so it must match a private bool field on
    /// GlobalWaypointList.
    /// </summary>
    static GlobalWaypointList WaypointList(string mode)
    {
        GameObject prefab = new GameObject("Waypoint");
        prefab.AddComponent<Waypoint>();
        GlobalWaypointList list = new GameObject("Waypoints " + mode).AddComponent<GlobalWaypointList>();
        Inspector(list, "waypointPrefab", prefab);
        Inspector(list, "GridSize", new Vector2(5, 5));
        Inspector(list, mode, true);
        // Awake runs at once inside SendMessage, so it has to come after the prefab, grid size and
        // mode flag are set, or it would read the defaults.
        list.gameObject.SendMessage("Awake");
        return list;
    }

    static void Print(string title, List<GameObject> path)
    {
        Console.WriteLine(title);
        // Each object in the path needs a Waypoint component; otherwise GetComponent returns null
        // and wp.X throws.
        foreach (GameObject go in path)
        {
            Waypoint wp = go.GetComponent<Waypoint>();
            Vector3 p = go.transform.localPosition;
            Console.WriteLine($"  {go.name} X={wp.X} Y={wp.Y} at ({p.x}, {p.y}, {p.z})");
        }
    }

    static void Main()
    {
        // This object is kept so that OnDestroy can be sent to it at the end.
        GameObject events = new GameObject("EventsManager");
        events.AddComponent<EventsManager>();

        Print("GetWaypointRandomList(8):", WaypointList("InstantiateOnAwake").GetWaypointRandomList(8));
        Print("EasyGetWaypointRandomList(4):", WaypointList("UseEasyWayPointSystem").EasyGetWaypointRandomList(4));

        // These events are static, so the handlers stay attached until something clears them.
        EventsManager.OnPigeonNPCHit += (a, b) => Console.WriteLine($"OnPigeonNPCHit({a}, {b})");
        EventsManager.OnPigeonkExit += p => Console.WriteLine($"OnPigeonkExit({p.name})");
        EventsManager.OnPegeonExitGorol += p => Console.WriteLine($"OnPegeonExitGorol({p.name})");
        GameObject pigeon = new GameObject("Pigeon");
        pigeon.AddComponent<MovementController>();
        // The type is set before Awake is sent; in the tests an NPC raises none of the three
        // events.
        pigeon.AddComponent<PlayerController>()._PlayerType = PlayerController.PlayerType.PLAYER;
        pigeon.AddComponent<CharactersCollision>();
        // SendMessage goes through the components in the order they were added and skips any that
        // lack the method, so only the controllers' Awake methods run.
        pigeon.SendMessage("Awake");
        pigeon.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject("NPC pigeon")));
        foreach (string tag in new[] { TagHelper.EXIT, TagHelper.EXIT_GOROL })
        {
            GameObject exit = new GameObject("Exit trigger") { tag = tag };
            // One trigger is sent per exit tag, so each of the two exit events should print once.
            pigeon.SendMessage("OnTriggerEnter2D", exit.AddComponent<Collider2D>());
        }

        GameObject character = new GameObject("Character");
        Animator animator = character.AddComponent<Animator>();
        CharacterAnimationController animation = character.AddComponent<CharacterAnimationController>();
        character.SendMessage("Awake");
        // Per the tests, the first beat turns StateChange true and the second turns it false
        // again. An unset name reads as false.
        for (int beat = 1; beat <= 2; beat++)
        {
            EventsManager.OnTempoBeat();
            Console.WriteLine($"beat {beat}: StateChange = {animator.GetBool("StateChange")}");
        }
        animation.SetAnimationSpeed(2);
        Console.WriteLine($"SetAnimationSpeed(2): Animator.speed = {animator.speed}");

        events.SendMessage("OnDestroy");
        // After two beats StateChange is false; had the OnDestroy above left this subscription in
        // place, this third beat would turn it true.
        EventsManager.OnTempoBeat();
        Console.WriteLine($"OnDestroy sent to EventsManager, then a beat: StateChange = {animator.GetBool("StateChange")}");
    }
}
