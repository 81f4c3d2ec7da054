/*
 * xUnit tests that drive a Scene line by line and check its status string and the console output,
 * which the constructor captures in a StringWriter. Each test builds a fresh scene after the
 * constructor resets shared static state and points promo downloads at local files.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
    StringWriter output = new();

    public SceneTests()
    {
        // Static lists and the promo singleton outlive a test, so they are cleared first.
        GameObject.all.Clear();
        GamePromoManager._GamePromoManager = null;
        Console.SetOut(output);
        // WWW replaces scheme and host with this root, keeping path and query.
        Environment.SetEnvironmentVariable("WWW_ROOT", "file://" + Path.GetFullPath("../../../../stubs/promo"));
    }

    string Run(Scene scene, params string[] lines)
    {
        // Clearing first makes the result hold only what these lines printed.
        output.GetStringBuilder().Clear();
        foreach (var line in lines) scene.Play(line);
        return output.ToString();
    }

    /// <summary>
    /// GUI.Button flips y against the 600-pixel height, so this hits GUI point (75, 375), reported
    /// on the up frame.
    /// </summary>
    string Click(Scene scene) => Run(scene, "mouse 75 225", "down", "up");

    [Fact]
    public void HintHiddenAndCannonFacesMouse() =>
        Assert.Equal("hint False player True cannon (1.00, 0.00, 0.00) cannon2 (0.00, 1.00, 0.00)", new Scene().Play("mouse 700 300"));

    [Fact]
    public void Cannon2TurnsWhenPressedOnItsCollider()
    {
        var scene = new Scene();
        scene.Play("mouse 100 100");
        Assert.EndsWith("(0.00, 1.00, 0.00)", scene.Play("down"));
        Assert.EndsWith("(1.00, 0.00, 0.00)", scene.Play("mouse 600 300"));
        Input.mouseHeld = false;
        Input.mouseUp = true;
        // A release frame that skips FixedUpdate.
        MonoBehaviour.PlayFrame(fixedStep: false);
        Assert.EndsWith("(1.00, 0.00, 0.00)", scene.Play("mouse 580 400"));
    }

    [Fact]
    public void ButtonsOpenStoresAndShowPlayer()
    {
        var scene = new Scene();
        var opened = Run(scene, "call CrossPromotion Game1", "call CrossPromotion Game2").Split('\n').Where(l => l.StartsWith("OpenURL"));
        Assert.Equal(2, opened.Distinct().Count());
        Assert.Contains("player False", scene.Play("call FunPlayer_Controller Deactivate"));
        Assert.Contains("player True", scene.Play("call FunPlayer_Controller Activate"));
    }

    [Fact]
    public void PromoAdPlaysUntilClosed()
    {
        var scene = new Scene();
        Assert.Contains("OpenURL https://store.example/", Click(scene));
        int made = Texture.made;
        scene.Play("");
        // An empty line still plays a frame; the unchanged count shows that frame made no Texture.
        Assert.Equal(made, Texture.made);
        scene.Play("key Escape");
        Assert.DoesNotContain("OpenURL", Click(scene));
        scene.Play("key Space");
        Assert.Contains("OpenURL", Click(scene));
        // Expects a second manager to remove its own object from the list.
        Assert.DoesNotContain(new GameObject().AddComponent<GamePromoManager>().gameObject, GameObject.all);
    }

    [Fact]
    public void PromoListMissingLogsError()
    {
        // No promo list exists under the working directory, so the request fails and sets an
        // error.
        Environment.SetEnvironmentVariable("WWW_ROOT", "file://" + Directory.GetCurrentDirectory());
        Assert.DoesNotContain("OpenURL", Click(new Scene()));
        Assert.Contains("ERROR: ", output.ToString());
    }
}
