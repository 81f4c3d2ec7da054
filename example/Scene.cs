// The engine's part: a scene with the scripts, and a frame for each line read.
using System;
using System.Linq;
using UnityEngine;

public class Scene
{
    GameObject hint = new(), player = new();
    Cannon cannon;
    Cannon2 cannon2;

    public Scene()
    {
        // The Activate script gets the hint object, whose activeSelf Play reports.
        new GameObject().AddComponent<Activate>().obj = hint;
        new GameObject().AddComponent<DrawLine>();
        cannon = new GameObject().AddComponent<Cannon>();
        // With the Collider2D, stub raycasts hit this object for points within 0.5 units of (3, 0)
        // on each axis, as mouse 600 300 maps to (3.33, 0).
        var target = new GameObject { tag = "Change" };
        target.transform.position = new Vector3(3, 0, 0);
        cannon2 = target.AddComponent<Cannon2>();
        target.AddComponent<Collider2D>();
        new GameObject().AddComponent<CrossPromotion>();
        player.AddComponent<FunPlayer_Controller>();
        new GameObject().AddComponent<GamePromoManager>();
    }

    public string Play(string line)
    {
        // Words split on single spaces; an empty line matches no case and only plays a frame.
        var words = line.Split(' ');
        switch (words[0])
        {
            case "mouse": Input.mousePosition = new(float.Parse(words[1]), float.Parse(words[2]), 0); break;
            case "down": Input.mouseHeld = true; break;
            case "up": Input.mouseHeld = false; Input.mouseUp = true; break;
            case "key": Input.keyDown = Enum.Parse<KeyCode>(words[1]); break;
            // Searches every object, active or not, for the first component with that type name
            // and calls the named method without arguments; First throws when none matches.
            case "call": MonoBehaviour.Call(GameObject.all.SelectMany(g => g.components).First(c => c.GetType().Name == words[1]), words[2]); break;
        }
        // Input is set before the frame runs, and the frame clears mouseUp and keyDown at its end,
        // so up and key lines last one frame.
        MonoBehaviour.PlayFrame();
        return $"hint {hint.activeSelf} player {player.activeSelf} cannon {cannon.transform.up} cannon2 {cannon2.transform.up}";
    }

    public static void Main()
    {
        var scene = new Scene();
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(scene.Play(line));
    }
}
