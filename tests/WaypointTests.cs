/*
 * Builds a GlobalWaypointList on a 4 by 3 grid, in the default mode or the easy mode, and checks
 * the grid it makes on Awake and the waypoints it hands out. Default mode should give one-based
 * cells placed at X and Y times Interval under the list's transform. Easy mode should give
 * zero-based positions. Random paths must step between neighbouring cells, and GetTypeNextWaypoint
 * must avoid the excluded type and stay on the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WaypointTests
{
    /// <summary>
    /// Width and Height match the GridSize set in Build; Interval is the spacing that the position
    /// checks expect.
    /// </summary>
    const int Width = 4, Height = 3, Interval = 5;

    static GlobalWaypointList Build(string mode)
    {
        GameObject prefab = new GameObject("Waypoint");
        prefab.AddComponent<Waypoint>();
        GlobalWaypointList list = new GameObject("Waypoints").AddComponent<GlobalWaypointList>();
        Scene.Inspector(list, "waypointPrefab", prefab);
        Scene.Inspector(list, "GridSize", new Vector2(Width, Height));
        // The mode flag is set before Awake is sent, because Awake runs inside SendMessage and
        // reads it right away.
        Scene.Inspector(list, mode, true);
        list.gameObject.SendMessage("Awake");
        return list;
    }

    static List<Waypoint> Grid(GlobalWaypointList list) =>
        (List<Waypoint>)Scene.Field(list, "waypointList").GetValue(list);

    static bool OnGrid(int x, int y) => x >= 1 && x <= Width && y >= 1 && y <= Height;

    [Fact]
    public void AwakeBuildsTheOneBasedGridUnderTheList()
    {
        GlobalWaypointList list = Build("InstantiateOnAwake");
        List<Waypoint> grid = Grid(list);

        // Twelve distinct cells, each passing OnGrid and with no duplicates, means every cell of
        // the 4 by 3 grid is built exactly once.
        Assert.Equal(Width * Height, grid.Select(w => (w.X, w.Y)).Distinct().Count());
        Assert.Equal(Width * Height, grid.Count);
        foreach (Waypoint w in grid)
        {
            Assert.True(OnGrid(w.X, w.Y));
            Assert.Same(list.transform, w.transform.parent);
            Assert.Equal(w.X * Interval, w.transform.localPosition.x);
            Assert.Equal(w.Y * Interval, w.transform.localPosition.y);
        }
    }

    [Fact]
    public void RandomPathWalksNeighbouringCellsFromTheMiddle()
    {
        GlobalWaypointList list = Build("InstantiateOnAwake");
        for (int run = 0; run < 50; run++)
        {
            List<GameObject> path = list.GetWaypointRandomList(10);
            Assert.Equal(10, path.Count);
            // The walk starts from the rounded middle: Math.Round(2) is 2 and Math.Round(1.5)
            // rounds to even, giving 2, so the start is (2, 2).
            int lastX = Mathf.RoundToInt(Width / 2f), lastY = Mathf.RoundToInt(Height / 2f);
            foreach (GameObject go in path)
            {
                Waypoint w = go.GetComponent<Waypoint>();
                Assert.True(OnGrid(w.X, w.Y));
                // Each step may change X and Y by at most one, diagonals included, and a
                // difference of 0 is allowed.
                Assert.InRange(Math.Abs(w.X - lastX), 0, 1);
                Assert.InRange(Math.Abs(w.Y - lastY), 0, 1);
                (lastX, lastY) = (w.X, w.Y);
            }
        }
    }

    [Fact]
    public void NextTypeNeverRepeatsTheExcludedOneAndStaysOnTheGridFromACorner()
    {
        GlobalWaypointList list = Build("InstantiateOnAwake");
        for (int exclude = 1; exclude <= 8; exclude++)
        {
            for (int run = 0; run < 100; run++)
            {
                // At the corners most directions lead off the grid, so these are the cases where
                // the returned cell could fall outside it.
                foreach ((int x, int y) in new[] { (1, 1), (Width, Height), (1, Height), (Width, 1) })
                {
                    int type = list.GetTypeNextWaypoint(exclude, x, y, out int xx, out int yy);
                    Assert.NotEqual(exclude, type);
                    Assert.InRange(type, 1, 8);
                    Assert.True(OnGrid(xx, yy));
                }
            }
        }
    }

    [Fact]
    public void EasyModeBuildsTheZeroBasedGridAndPicksFromIt()
    {
        GlobalWaypointList list = Build("UseEasyWayPointSystem");
        List<Waypoint> grid = Grid(list);
        Assert.Equal(Width * Height, grid.Count);
        Assert.Contains(grid, w => w.transform.localPosition.x == 0 && w.transform.localPosition.y == 0);
        // The far corner sits at (3·5, 2·5) = (15, 10), and the near corner at (0, 0), which fits
        // a zero-based grid.
        Assert.Contains(grid, w => w.transform.localPosition.x == (Width - 1) * Interval && w.transform.localPosition.y == (Height - 1) * Interval);

        List<GameObject> picked = list.EasyGetWaypointRandomList(20);
        Assert.Equal(20, picked.Count);
        // Twenty picks from twelve cells means some waypoints must repeat; the check only requires
        // that each pick belongs to the grid.
        Assert.All(picked, go => Assert.Contains(go.GetComponent<Waypoint>(), grid));
    }
}
