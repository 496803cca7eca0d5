using UnityEngine;

public class Waypoint : MonoBehaviour
{
    // The waypoint's 1-based grid cell, set by GlobalWaypointList on Awake.
    public int X { get; private set; }
    public int Y { get; private set; }

    public void SetXY(int x, int y)
    {
        X = x;
        Y = y;
    }
}
