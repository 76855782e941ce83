/*
 * Drives each level through a scripted Scene and asserts on its text printout, whose last line is
 * the status (panels, saved level, block position) and whose other lines are map rows, with B or b
 * marking cells under the block. Run feeds word commands to Scene.Run, while Row and Status slice
 * the printout. Scenes share engine state, so every test builds its own scene with Play and reads
 * it only through Print or the Algo fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests run one at a time: the engine's stand-in keeps one scene, one set
// of PlayerPrefs and one Input.
public class GameTests
{
    /// <summary>
    /// The moves on level 9 that bring the standing block onto the split button; three tests start
    /// from here before adding commands.
    /// </summary>
    private const string SplitLevel9 = "down left up right down down left";

    // Starts the level through the example's scene and runs the commands.
    private static Scene Play(int level, string commands = "") => Run(new Scene(level), commands);

    // Runs the commands, one per word or "cube N".
    private static Scene Run(Scene scene, string commands)
    {
        // "cube N" is two words, so its space becomes an underscore before splitting on spaces and
        // goes back to a space before the command is sent. This keeps "cube 1" a single command.
        foreach (string command in commands.Replace("cube ", "cube_").Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
        {
            // Every command must be accepted, and a failing one is named in the assertion message.
            Assert.True(scene.Run(command.Replace('_', ' ')), command);
        }
        return scene;
    }

    // The printed row of cells at y; the map's first line is its highest y.
    private static string Row(Scene scene, int y)
    {
        // The printout ends with the status line, so the map row for y sits that many lines above
        // the second-to-last line. On level 4's five rows, y = 0 gives lines[4] and y = 4 gives
        // lines[0].
        string[] lines = scene.Print().Split('\n');
        return lines[lines.Length - 2 - y];
    }

    private static string Status(Scene scene) => scene.Print().Split('\n').Last();

    [Fact]
    public void LoadsTheSavedLevel()
    {
        Scene standing = Play(4);
        Assert.Equal(new[] { "....#L.....", "###.##.###.", "#B####..##.", "###.##.#G#.", "........##." },
            standing.Print().Split('\n').Take(5));
        Assert.Equal("panels: none | Level 4 | at (1.00, 1.05, 2.00)", Status(standing));
        // The centre point is 0.3 per column and 0.4 per row of the map, here 11 columns and 5
        // rows.
        Assert.Equal(11 * 0.3f, standing.Algo.CenterPoint.position.x);
        Assert.Equal(5 * 0.4f, standing.Algo.CenterPoint.position.z);
        Scene lying = Play(5);
        // Level 5 starts lying: two B cells, centred between them at x 3.5 and at the lying height
        // 0.55, not the standing 1.05.
        Assert.Equal("..#BB###......", Row(lying, 6));
        Assert.EndsWith("at (3.50, 0.55, 6.00)", Status(lying));
    }

    [Fact]
    public void RollsAndEndsCentred()
    {
        Scene scene = Play(1);
        // From standing at (2, 3), "right" lies over x 3 and 4, centred at 3.5. A second "right"
        // stands on x 5. "down" lies over z 1 and 2, centred at 1.5.
        string[] expected = { "(3.50, 0.55, 3.00)", "(5.00, 1.05, 3.00)", "(5.00, 0.55, 1.50)", "(4.00, 0.55, 1.50)", "(4.00, 1.05, 3.00)" };
        string[] commands = { "right", "right", "down", "left", "up" };
        for (int i = 0; i < commands.Length; i++)
        {
            scene.Run(commands[i]);
            Assert.EndsWith("at " + expected[i], Status(scene));
        }
        // The block now stands at x 4 on row 3, so B replaces that cell's mark.
        Assert.Equal(".###B##...", Row(scene, 3));
        // Unknown commands are refused and leave the block where it was.
        Assert.False(scene.Run("jump"));
        Assert.EndsWith("at (4.00, 1.05, 3.00)", Status(scene));
    }

    [Fact]
    public void FallsOffTheGridAndShowsTheDeadPanel()
    {
        // "up" from the start leaves the grid.
        Scene scene = Play(1, "up");
        Assert.StartsWith("panels: DeadPanel |", Status(scene));
        float y = scene.Algo.playerBlock[0].transform.position.y;
        scene.Frames(2);
        // Two frames after falling, the block has sunk by more than half a unit.
        Assert.True(scene.Algo.playerBlock[0].transform.position.y < y - 0.5f); // sinking
    }

    [Fact]
    public void LightButtonTogglesItsBridge()
    {
        Scene scene = Play(4, "right right up right");
        Assert.Equal("##########.", Row(scene, 2));
        // Stepping off the light button and back onto it toggles the same cells again, clearing x
        // 6 and 7.
        Run(scene, "left right");
        Assert.Equal("######..##.", Row(scene, 2));
    }

    [Fact]
    public void ButtonWithActivationDataSetsItsCells()
    {
        Scene scene = Play(8, "down right right left right");
        Assert.Equal("###B######.####", Row(scene, 2));
        Run(scene, "left left left up right down right right right up right");
        Assert.Equal("####.##########", Row(scene, 2));
    }

    [Fact]
    public void HeavyButtonNeedsTheStandingBlock()
    {
        // Ending lying across the heavy button leaves cells 5 to 8 empty. Ending on it standing
        // fills them.
        Assert.Equal("###BB....###", Row(Play(6, "down right up left down right right"), 1));
        Assert.Equal("####B#######", Row(Play(6, "down right up left down right up left down right right"), 1));
    }

    [Fact]
    public void FragileTileGivesWayUnderOneCell()
    {
        Scene scene = Play(7, "right");
        Assert.StartsWith("panels: none", Status(scene));
        // Counted by object name, so the next move must destroy exactly one tile.
        int fragile = GameObject.FindObjectsOfType<GameObject>().Count(o => o.name == "FragileTile");
        scene.Run("right");
        Assert.StartsWith("panels: DeadPanel", Status(scene));
        Assert.Equal(fragile - 1, GameObject.FindObjectsOfType<GameObject>().Count(o => o.name == "FragileTile"));
    }

    [Fact]
    public void SplitButtonSplitsTheStandingBlock()
    {
        Scene scene = Play(9, SplitLevel9);
        // After the split, both cubes show on row 8. The uppercase one is the cube that moves.
        Assert.Equal("#B#......#b#", Row(scene, 8));
        Assert.StartsWith("panels: SplitPanel |", Status(scene));
    }

    [Fact]
    public void TapChoosesTheCube()
    {
        Scene scene = Play(9, SplitLevel9 + " cube 1 down");
        // "cube 1" selects the cube at x 10, which becomes uppercase. "down" then moves only that
        // cube to row 7.
        Assert.Equal("#b#......###", Row(scene, 8));
        Assert.Equal("###......#B#", Row(scene, 7));
    }

    [Fact]
    public void CubesRejoinIntoALyingBlock()
    {
        Scene scene = Play(9, SplitLevel9 + " down down down right right right right right right cube 1 down down down left left");
        Assert.Equal(".######BB##.", Row(scene, 5));
        // When the cubes meet, the second block entry is destroyed and the Unity object compares
        // false.
        Assert.False(scene.Algo.playerBlock[1]);
        // The joined block rolls like any lying block, here standing up at (6, 5).
        scene.Run("left");
        Assert.EndsWith("at (6.00, 1.05, 5.00)", Status(scene));
    }

    [Fact]
    public void StandingOnTheGoalEndsTheLevel()
    {
        Scene scene = Play(1, "right right down right right down");
        // Lying across the goal does not end the level. Only standing on it does.
        Assert.StartsWith("panels: none", Status(scene)); // lying across the goal
        Run(scene, "left up right");
        // The status already shows the next level number once the goal is reached.
        Assert.Equal("panels: LevelDonePanel | Level 2 | at (7.00, 1.05, 1.00)", Status(scene));
        scene.Frames(2);
        // After the goal, the block rises one unit over two frames instead of sinking.
        Assert.EndsWith("at (7.00, 2.05, 1.00)", Status(scene));
    }

    [Fact]
    public void SwipesMoveTheBlockOnceTheAdIsWatched()
    {
        Scene scene = Play(1);
        // Before "ad", a swipe does not move the block.
        scene.Run("swipe 300 0");
        Assert.EndsWith("at (2.00, 1.05, 3.00)", Status(scene));
        scene.Run("ad");
        scene.Run("swipe 300 0");
        Assert.EndsWith("at (3.50, 0.55, 3.00)", Status(scene));
        // A 100-unit swipe is too short to move the block, while 300 moves it. A negative second
        // value rolls toward lower z.
        scene.Run("swipe 100 0");
        Assert.EndsWith("at (3.50, 0.55, 3.00)", Status(scene));
        scene.Run("swipe 0 -300");
        Assert.EndsWith("at (3.50, 0.55, 2.00)", Status(scene));
    }

    [Fact]
    public void EveryLevelCanBePlayedToItsGoal()
    {
        string[] solutions =
        {
            "right right down right right down left up right",
            "right right up left down right up right down right down right down right",
            "right down down right right right right down left up right down down down",
            "right right up right left down right right right down left up right down",
            "right right down down right down right right down",
            "down right up left down right up left down right right right right right right up right down left up right down left up",
            "right down left up right down left up up right down right right right right right right right down left up up right down right down",
            "down right right left left left up right down right right right up right down right right right down right",
            "down left up right down down left down down down right right right right right right cube 1 down down down left left left down down down left up right down left",
            "right up left down right up right right down right up left down right right right right right",
            "down left down down down down down down right right right right right up cube 1 down down down right down right",
            "right right right right right right up right right down left up right",
            "right right right down down right right right down right",
            "right up right right down down down down right up right down right down right down right up left down right",
            "down left down down down down right right right right right right down cube 1 down down down left left down up right down left down right up left down right right right down right",
            "up right down right right right right right right down down",
            "left up right down right right down down down right right right right right cube 1 down down down left left left down down",
            "right down down up right right right right down right right down right",
            "right up left down right up right down right right right right right right up left",
            "right right left down down down down right right right right right right cube 1 down down down down left left down down right down right up left down right right right",
        };
        // solutions[level - 1] is the winning command list for that level.
        for (int level = 1; level <= 20; level++)
        {
            string status = Status(Play(level, solutions[level - 1]));
            Assert.Contains("LevelDonePanel", status);
            // After level 20, the next level shown stays 20.
            Assert.Contains($"| Level {System.Math.Min(level + 1, 20)} |", status); // levels run to 20
        }
    }
}
