using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's and the scene's part for one level: builds the level's object and a blank
/// placeholder for each prefab and panel, sends Start, feeds the buttons, taps and swipes, runs the
/// frames, and prints the scene as seen from above.
/// </summary>
public class Scene
{
    private static readonly Dictionary<string, char> Letters = new Dictionary<string, char>
    {
        ["Tile"] = '#', ["LightButton"] = 'L', ["HeavyButton"] = 'H', ["SplitButton"] = 'S', ["FragileTile"] = 'F', ["GoalTile"] = 'G'
    };

    public readonly BloxorzAlgo Algo;
    public readonly InGameHndlr Menu;
    private readonly GameObject level;
    private readonly HashSet<GameObject> prefabs = new HashSet<GameObject>();
    private readonly int rows, columns;

    public Scene(int levelNumber)
    {
        // A new scene: what an earlier one left is unloaded.
        foreach (GameObject old in GameObject.FindObjectsOfType<GameObject>()) { GameObject.Destroy(old); }
        level = new GameObject("Level");
        level.AddComponent<AudioSource>();
        Menu = level.AddComponent<InGameHndlr>();
        Algo = level.AddComponent<BloxorzAlgo>();
        foreach (FieldInfo field in typeof(BloxorzAlgo).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            GameObject prefab = new GameObject(field.Name);
            prefabs.Add(prefab);
            field.SetValue(Algo, prefab);
        }
        Algo.SplitBlock.AddComponent<CubeSelector>();
        foreach (FieldInfo field in typeof(InGameHndlr).GetFields())
        {
            GameObject panel = new GameObject(field.Name);
            panel.SetActive(false);
            field.SetValue(Menu, panel);
        }
        Algo.CenterPoint = new GameObject("CenterPoint").transform;
        PlayerPrefs.SetInt("Level", levelNumber);
        int[,] world = (int[,])typeof(WorldsData).GetField("World" + levelNumber).GetValue(null);
        rows = world.GetLength(0);
        columns = world.GetLength(1);
        level.SendMessage("Start");
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++) { level.SendMessage("Update"); }
    }

    // Runs one command and the frames of a roll; false for a command it does not know.
    public bool Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (string.Join(" ", words))
        {
            case "right": Algo.MoveBlockX(1); break;
            case "left": Algo.MoveBlockX(-1); break;
            case "up": Algo.MoveBlockY(1); break;
            case "down": Algo.MoveBlockY(-1); break;
            case "cube 0":
            case "cube 1":
                GameObject cube = Algo.playerBlock[words[1] == "1" ? 1 : 0];
                if (cube) { cube.SendMessage("OnMouseDown"); } // The tap on a cube
                break;
            case "ad": Menu.WatchAd(); break;
            case var _ when words.Length == 3 && words[0] == "swipe" && float.TryParse(words[1], out float dx) && float.TryParse(words[2], out float dy):
                // Pressed at a point in one frame, released dx, dy pixels away in the next.
                Input.mousePosition = new Vector3(500f, 500f, 0f);
                Input.mouseDown = true;
                Frames(1);
                Input.mouseDown = false;
                Input.mousePosition = Input.mousePosition + new Vector3(dx, dy, 0f);
                Input.mouseUp = true;
                Frames(1);
                Input.mouseUp = false;
                break;
            default: return false;
        }
        Frames((int)(90 / Algo.BlockRotSpeed));
        return true;
    }

    public string Print()
    {
        char[,] map = new char[rows, columns];
        for (int y = 0; y < rows; y++) { for (int x = 0; x < columns; x++) { map[y, x] = '.'; } }
        foreach (GameObject tile in GameObject.FindObjectsOfType<GameObject>().Where(o => !prefabs.Contains(o)))
        {
            if (Letters.TryGetValue(tile.name, out char letter)) { Mark(map, tile.transform.position, letter); }
        }
        for (int i = 0; i < Algo.playerBlock.Length; i++)
        {
            GameObject piece = Algo.playerBlock[i];
            if (!piece) { continue; }
            char letter = i == Algo.currPlayerBlock ? 'B' : 'b';
            // The whole block is two units long along its own z axis: lying, it covers a cell at each end.
            Vector3 half = piece.transform.rotation * Vector3.forward * 0.5f;
            if (piece.name == "WholeBlock" && Math.Abs(half.y) < 0.25f)
            {
                Mark(map, piece.transform.position + half, letter);
                Mark(map, piece.transform.position - half, letter);
            }
            else { Mark(map, piece.transform.position, letter); }
        }
        List<string> lines = new List<string>();
        for (int y = rows - 1; y >= 0; y--) { lines.Add(new string(Enumerable.Range(0, columns).Select(x => map[y, x]).ToArray())); }
        string panels = string.Join(" ", typeof(InGameHndlr).GetFields().Select(f => (GameObject)f.GetValue(Menu)).Where(p => p.activeSelf).Select(p => p.name));
        Vector3 at = Algo.playerBlock[Algo.currPlayerBlock].transform.position;
        lines.Add($"panels: {(panels == "" ? "none" : panels)} | Level {PlayerPrefs.GetInt("Level", 1)} | at ({Number(at.x)}, {Number(at.y)}, {Number(at.z)})");
        return string.Join("\n", lines);
    }

    private static void Mark(char[,] map, Vector3 position, char letter)
    {
        int x = (int)Math.Round(position.x), y = (int)Math.Round(position.z);
        if (x >= 0 && y >= 0 && y < map.GetLength(0) && x < map.GetLength(1)) { map[y, x] = letter; }
    }

    private static string Number(float value) => (Math.Round(value, 2) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);
}
