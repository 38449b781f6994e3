using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the start as a user would, with a PlayerPrefs file of the test's own.</summary>
static class Game
{
    static StringWriter output;
    static string prefsPath;

    /// <summary>Starts the game and returns what it printed.</summary>
    public static string Start(string prefs = "")
    {
        prefsPath = Path.GetTempFileName();
        File.WriteAllText(prefsPath, prefs.Replace(' ', '\n'));
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefsPath);
        output = new StringWriter();
        UnityEngine.Random.InitState(7);
        Program.Start(output);
        return output.ToString();
    }

    /// <summary>Runs the commands, separated by ';', and returns what they printed.</summary>
    public static string Run(string commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string line in commands.Split(';')) Program.Execute(line.Trim());
        return output.ToString().Substring(from);
    }

    /// <summary>All that the game has printed since it started.</summary>
    public static string Printed => output.ToString();

    public static string Saved => File.ReadAllText(prefsPath);

    /// <summary>From the menu through map 1's level select into the level; the shop stays open.</summary>
    public static string Enter(int level, string prefs = "")
    {
        Start(prefs + " level" + level + "=1");
        return Run("wait 1.2; click Play; wait 2; click Map1; wait 0.1; click Level" + level + "; wait 0.1");
    }

    /// <summary>Enters the level, closes the shop and starts play with a touch.</summary>
    public static void Play(int level, string prefs = "")
    {
        Enter(level, prefs);
        Run("click Ok; wait 0.5; touch 640 400; wait 0.05; release");
        Assert.Equal(1f, Time.timeScale);
    }

    public static GameObject Player => GameObject.Find("Player");

    /// <summary>Copies of the scene's own prefab, dropped at x, y (the player's place by default).</summary>
    public static GameObject Drop(GameObject prefab, float? x = null, float? y = null)
    {
        Vector3 at = Player.transform.position;
        return UnityEngine.Object.Instantiate(prefab, new Vector3(x ?? at.x, y ?? at.y, 0f), Quaternion.identity);
    }

    public static spwanboss Spawner => GameObject.Find("FishSpawner").GetComponent<spwanboss>();

    public static GameObject Item(string tag) => Array.Find(GameObject.Find("ItemSpawner").GetComponent<SpwanItem>().item, i => i.tag == tag);
}
