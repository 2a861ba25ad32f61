/*
 * Reads commands a line at a time and turns each into a button press, a key, a mouse click, frames
 * or a scene load on the static Player. After every accepted command it prints the screen: the
 * scene number, the labels the last frame drew and each active object. Scenes.Install has to run
 * before the first Load, because Load indexes the list that Install fills.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Host.Run(Console.In, Console.Out);

/// <summary>Plays the scenes as Unity's player would, one typed command a line, and prints the screen.</summary>
public static class Host
{
    const string Usage = "commands: click NAME, frames N, key A, mouse X Y, load N";

    public static void Run(TextReader input, TextWriter output)
    {
        Scenes.Install();
        Player.Load(0);
        Show(output);
        // Input and clicks hold only for the frame that follows them, so each of those commands
        // runs exactly one frame. "load" runs no frame, and "frames" with zero or a negative count
        // runs none.
        for (string line; (line = input.ReadLine()) != null;)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            try
            {
                switch (words[0])
                {
                    case "click": Player.Press(words[1]); Player.Frame(); break;
                    case "frames": for (int n = int.Parse(words[1]); n > 0; n--) Player.Frame(); break;
                    case "key": Player.Key(Enum.Parse<KeyCode>(words[1])); Player.Frame(); break;
                    case "mouse": Player.Click(new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0)); Player.Frame(); break;
                    case "load": Player.Load(int.Parse(words[1])); break;
                    // An unknown word prints the usage and, like a bad argument, skips the screen
                    // print.
                    default: output.WriteLine(Usage); continue;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                output.WriteLine(Usage);
                continue;
            }
            Show(output);
        }
    }

    static void Show(TextWriter output)
    {
        output.WriteLine($"scene {Player.Scene}: {string.Join(" | ", Player.Labels)}");
        foreach (var go in Player.Active)
        {
            var line = $"  {go.name} at {go.transform.position} angles {go.transform.localEulerAngles}";
            if (go.GetComponent<Text>() is Text text) line += $" text \"{text.text}\"";
            // Objects without a renderer, or whose renderer has no material, get no material part.
            if (go.GetComponent<Renderer>()?.sharedMaterial is Material material) line += $" material {material.name}";
            if (go.GetComponent<TrailRenderer>() is TrailRenderer trail) line += $" trail {trail.positionCount}";
            output.WriteLine(line);
        }
    }
}
