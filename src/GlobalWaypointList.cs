/*
 * Builds a grid of waypoint objects under this object and hands out lists of them for paths. In
 * the default mode, a walk starts near the grid centre. Each step moves to a neighbouring cell
 * chosen by GetTypeNextWaypoint, clamped to the grid by TrimValues, and then looked up in
 * waypointList by its X and Y. With UseEasyWayPointSystem set, EasyAwake fills the list and
 * EasyGetWaypointRandomList draws entries at random. Both modes read waypointList, which Awake can
 * fill.
 */
using UnityEngine;
using System.Collections.Generic;

public class GlobalWaypointList : MonoBehaviour
{
    /// <summary>
    /// Store the master waypoints in several list so we can randomize the path
    /// to traverse the map.
    /// </summary>
    [SerializeField]   
    bool UseEasyWayPointSystem;
    [SerializeField]
    bool InstantiateOnAwake;
    [SerializeField]
    GameObject waypointPrefab;
    [SerializeField]
    Vector2 GridSize;
    [SerializeField]
    int GridInterval = 5;
    [SerializeField]
    List<Waypoint> waypointList = new List<Waypoint>();

    // Use this for initialization
    void Awake()
    {
        if (UseEasyWayPointSystem)
        {
            EasyAwake();
        }
        else
        {
            if (InstantiateOnAwake)
            {
                // Grid coordinates run from 1 to GridSize inclusive. For example, cell (2,3) with
                // GridInterval 5 sits at local position (10,15,0).
                for (int i = 1; i <= GridSize.x; i++)
                {
                    for (int j = 1; j <= GridSize.y; j++)
                    {
                        GameObject go = GameObject.Instantiate(waypointPrefab) as GameObject;
                        go.transform.parent = this.transform;
                        go.transform.localPosition = new Vector3(i * GridInterval, j * GridInterval);
                        go.GetComponent<Waypoint>().SetXY(i, j);
                        waypointList.Add(go.GetComponent<Waypoint>());
                    }
                }
            }
        }
    }

    void RollXandY(out int x, out int y)
    {
        // Random.Range with int arguments excludes its maximum, so Random.Range(1, 2) is always 1.
        // Each axis therefore steps by -1 or +1, depending on whether the Perlin sample falls
        // below 0.5.
        x = Mathf.PerlinNoise(Random.Range(0, 1.0f), Random.Range(0, 1.0f)) < 0.50f ? -1 * Random.Range(1, 2) : 1 * Random.Range(1, 2);
        y = Mathf.PerlinNoise(Random.Range(0, 1.0f), Random.Range(0, 1.0f)) < 0.50f ? -1 * Random.Range(1, 2) : 1 * Random.Range(1, 2);
    }

    int RollMod()
    {
        return Random.Range(1, 2) != 1 ? 1 : -1;
    }

    void GetNextWaypoint(int x, int y, out int xx, out int yy)
    {
        int inputX;
        int inputY;

        RollXandY(out inputX, out inputY);

        int tempX = x + inputX;
        int tempY = y + inputY;

        TrimValues(tempX, tempY, out xx, out yy);

        xx = tempX;
        yy = tempY;
    }

    /// <summary>
    /// Clamps each coordinate into 1..GridSize. For example, with GridSize.x 5, an x of 0 becomes 1
    /// and an x of 6 becomes 5.
    /// </summary>
    void TrimValues(int x, int y, out int newX, out int newY)
    {
        newX = x;
        newY = y;

        if (x < 1) { newX = 1; }
        if (x > GridSize.x) { newX = (int)GridSize.x; }
        if (y < 1) { newY = 1; }
        if (y > GridSize.y) { newY = (int)GridSize.y; }
    }

    public int GetTypeNextWaypoint(int exclude, int x, int y, out int xx, out int yy)
    {
        
        // The int overload gives 1..7. A roll equal to exclude is replaced by 9 - exclude, so
        // exclude 3 turns a roll of 3 into 6.
        int type = Random.Range(1, 8 );

        if (type == exclude)
        {
            type = 9 - exclude;
        }

        switch (type)
        {
            // Types are neighbour offsets: 1 to 3 move up-left, up and up-right, 4 moves right, 5
            // to 7 move down-right, down and down-left, and 8 moves left.
            case 1:
                xx = -1;
                yy = 1;
                break;
            case 2:
                xx = 0;
                yy = 1;
                break;
            case 3:
                xx = 1;
                yy = 1;
                break;
            case 4:
                xx = 1;
                yy = 0;
                break;
            case 5:
                xx = 1;
                yy = -1;
                break;
            case 6:
                xx = 0;
                yy = -1;
                break;
            case 7:
                xx = -1;
                yy = -1;
                break;
            case 8:
                xx = -1;
                yy = 0;
                break;
            case 9:
                xx = -1;
                yy = 0;
                break;
            default:
                xx = 0;
                yy = 1;
                break;
        }

        // The offsets in xx and yy are added to the cell, clamped, and then returned in xx and yy
        // as absolute coordinates.
        x = x + xx;
        y = y + yy;

        TrimValues(x, y, out x, out y);

        xx = x;
        yy = y;
        return type;
    }

    public List<GameObject> GetWaypointRandomList(int count)
    {
        if (UseEasyWayPointSystem)
        {
            return EasyGetWaypointRandomList(count);
        }
        else 
        {
            // Truns out to create good paths order does matter
            List<GameObject> goList = new List<GameObject>();
            // start in the middle
            Vector2 next = new Vector2(Mathf.RoundToInt(GridSize.x / 2), Mathf.RoundToInt(GridSize.y / 2));
            int type = 0;
            for (int i = 0; i < count; i++)
            {
                int x, y;
                // The previous type is passed as exclude, so the walk does not immediately repeat
                // the same direction roll.
                type = GetTypeNextWaypoint(type, (int)next.x, (int)next.y, out x, out y);
                // This expects the list to hold a waypoint for every clamped coordinate, as Awake
                // builds with InstantiateOnAwake. Otherwise, Find returns null and the next line
                // throws.
                Waypoint wp = waypointList.Find(o => o.X == x && o.Y == y);
                GameObject go = wp.gameObject;
                next = new Vector2(x, y);
                goList.Add(go);
            }
            return goList;
        }
    }

    void EasyAwake()
    {
        // Unlike Awake, this grid is 0-based and never calls SetXY, so these waypoints suit only
        // the random draw.
        for (int i = 0; i < GridSize.x; i++)
        {
            for (int j = 0; j < GridSize.y; j++)
            {
                GameObject go = GameObject.Instantiate(waypointPrefab) as GameObject;
                go.transform.parent = this.transform;
                go.transform.localPosition = new Vector3(i * GridInterval, j * GridInterval);
                waypointList.Add(go.GetComponent<Waypoint>());
            }
        }
    }

    public List<GameObject> EasyGetWaypointRandomList(int count)
    {
        List<GameObject> goList = new List<GameObject>();
        for(int i =0; i < count; i++)
        {
            // Picks with replacement, so a waypoint may repeat. The list must be non-empty.
            goList.Add(waypointList[Random.Range(0, waypointList.Count)].gameObject);
        }
        return goList;
    }
}
