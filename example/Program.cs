// The start: registers the game's three scenes, loads StartGame and reads the host's commands from
// standard input, one a line, until the input ends or the game quits.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static TextWriter output;

    public static void Main()
    {
        Start(Console.Out);
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null) Execute(line);
    }

    public static void Start(TextWriter writer)
    {
        output = writer;
        Host.Reset(writer);
        SceneManager.AddScene("StartGame", Scenes.StartGame);
        SceneManager.AddScene("MapsLevel", Scenes.MapsLevel);
        SceneManager.AddScene("InGame", Scenes.InGame);
        Host.Begin();
    }

    /// <summary>wait S, touch X Y, release, tilt X Y, key Escape, click NAME, slide NAME VALUE, show [NAME].</summary>
    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || Host.quit) return;
        switch (words[0])
        {
            case "wait":
                for (int frames = (int)Math.Round(Number(words, 1) * 60); frames > 0 && !Host.quit; frames--) Host.Frame();
                break;
            case "touch": Host.Touch(new Vector2(Number(words, 1), Number(words, 2))); break;
            case "release": Host.Touch(null); break;
            case "tilt": Host.Tilt(new Vector3(Number(words, 1), Number(words, 2), 0f)); break;
            case "key": Host.PressKey(Enum.Parse<KeyCode>(words[1])); break;
            case "click":
                if (!Host.Click(words[1])) output.WriteLine(words[1] + " is not shown");
                break;
            case "slide":
                Slider slider = GameObject.Find(words[1])?.GetComponent<Slider>();
                if (slider == null) output.WriteLine(words[1] + " is not shown");
                else slider.value = Math.Clamp(Number(words, 2), 0f, 1f);
                break;
            case "show": output.Write(Host.Show(words.Length > 1 ? words[1] : null)); break;
            default: output.WriteLine("unknown command: " + line); break;
        }
        if (Host.quit) output.WriteLine("quit");
    }

    static float Number(string[] words, int index) => float.Parse(words[index], CultureInfo.InvariantCulture);
}
