/*
 * Runs xUnit tests that play every scene through the static Player, queueing presses, keys and
 * clicks and stepping frames, then checking scene numbers, labels, positions and tagged objects.
 * Player's state is static and shared, so the assembly turns off parallel tests, and each test
 * begins with Load, which clears the previous scene. Helpers wrap the common steps: Press queues a
 * button and runs the frame it acts in, Until steps frames while it waits for a condition, and At
 * and Tagged read active objects.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each scene played through the example's scene list and the stand-in's frames.</summary>
public class SceneTests
{
    /// <summary>
    /// xUnit makes a fresh instance for every test, so the scene list is installed before each one.
    /// </summary>
    public SceneTests() => Scenes.Install();

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++) Player.Frame();
    }

    static void Press(string name)
    {
        Player.Press(name);
        Player.Frame();
    }

    /// <summary>
    /// Find returns null for a missing or inactive object, so At then throws.
    /// </summary>
    static Vector3 At(string name) => GameObject.Find(name).transform.position;

    static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);

    /// <summary>Runs frames until the test holds, failing after the limit.</summary>
    static void Until(Func<bool> test, int limit)
    {
        // The condition is checked before each frame, so one that is already true runs no frame,
        // and one that stays false fails after limit frames.
        for (int i = 0; !test(); i++)
        {
            Assert.True(i < limit, "not reached in " + limit + " frames");
            Player.Frame();
        }
    }

    [Fact]
    public void MenuButtonsReachTheirScenesAndBackButtonsReturn()
    {
        // Each entry gives the scene loaded, the button pressed and the scene expected after that
        // frame. LoadScene only marks the next scene, which Frame builds at its end, so one frame
        // is enough.
        var routes = new[]
        {
            (0, "Click", 4), (0, "Click2", 3), (0, "Click3", 8), (0, "Click4", 7),
            (3, "Click", 2), (3, "Click2", 6), (3, "Click3", 0), (4, "Click", 1), (4, "Click2", 5), (4, "Click3", 0),
            (2, "Click", 3), (6, "Click", 3), (1, "Click", 4), (5, "Click", 4), (8, "Real.Click", 0), (7, "back", 0),
        };
        foreach (var (scene, button, target) in routes)
        {
            Player.Load(scene);
            Press(button);
            Assert.Equal(target, Player.Scene);
        }
    }

    [Fact]
    public void StartCommandsPlayTheScenes()
    {
        var screen = new StringWriter();
        // The click runs scene 0's Click4 and is expected to end in scene 7, the extra frame runs
        // in the pen, and the unknown word prints the usage.
        Host.Run(new StringReader("click Click4\nframes 1\nfrobnicate\n"), screen);
        var lines = screen.ToString().Split('\n');
        Assert.StartsWith("scene 0", lines[0]);
        Assert.Contains("  Click4 at (0.00, 0.00, 0.00) angles (0.00, 0.00, 0.00)", lines);
        // The pen's last screen starts at its last header, which has no labels.
        var pen = lines.Skip(Array.LastIndexOf(lines, "scene 7: ")).ToList();
        Assert.Contains(pen, l => l.StartsWith("  start "));
        Assert.DoesNotContain(pen, l => l.StartsWith("  open "));
        Assert.Contains("commands: click NAME, frames N, key A, mouse X Y, load N", lines);
    }

    [Fact]
    public void InfiniteWellEndsWhereItFindsTheEndAndSamplesNineColumns()
    {
        Player.Load(1);
        Frames(1);
        Assert.Equal(new[] { "N=1" }, Player.Labels);
        float end = 0;
        for (int i = 0; i < 200; i++)
        {
            Player.Frame();
            end = Math.Max(end, At("ball").x);
        }
        // N=1 ends where the sine turns negative while falling, at 181, and restarts from 0.
        Assert.Equal(180, end);
        Assert.InRange(At("ball").x, 0, 20);

        Press("obser");
        // The count of "data" spots has to stop growing: 400 more frames must add none.
        Frames(3000);
        var spots = Tagged("data");
        Frames(400);
        Assert.Equal(spots.Length, Tagged("data").Length);
        var columns = spots.GroupBy(s => s.transform.position.x).ToList();
        // The allowed columns are (int)end × i / 8 in integer arithmetic; with end 180 they are 0,
        // 22, 45, 67, 90, 112, 135, 157 and 180.
        Assert.All(columns, c => Assert.Contains(c.Key, Enumerable.Range(0, 9).Select(i => (float)((int)end * i / 8))));
        // In each column the sorted heights must run -250, -240 and so on with no gap; the tallest
        // column has 11, reaching up to -150.
        Assert.All(columns, c => Assert.Equal(c.Select((s, k) => -250f + 10 * k), c.Select(s => s.transform.position.y).OrderBy(y => y)));
        Assert.Equal(11, columns.Max(c => c.Count()));

        Press("rset");
        Assert.Empty(Tagged("data"));
        Press("plusN");
        Assert.Equal(new[] { "N=2" }, Player.Labels);
        Press("MinusN");
        Assert.Equal(new[] { "N=1" }, Player.Labels);
    }

    [Fact]
    public void FunctionShowsObserveThenSamplesAndResetsOnScreenClicks()
    {
        Player.Load(9);
        Frames(1);
        Assert.Null(GameObject.Find("observe"));
        Until(() => GameObject.Find("observe") != null, 400);

        // Through the scene's camera this click lands on (300, 200), the observe box.
        Player.Click(new Vector3(700, 500, 0));
        Player.Frame();
        Assert.NotNull(GameObject.Find("reset"));
        Until(() => Tagged("data").Length > 0, 200);

        // This click lands on (300, 150), the reset box.
        Player.Click(new Vector3(700, 450, 0));
        Player.Frame();
        Assert.Empty(Tagged("data"));
        Assert.Null(GameObject.Find("reset"));

        var trail = GameObject.Find("ball").GetComponent<TrailRenderer>();
        Frames(5);
        // Frame adds trail points after Update, so a trail cleared on the key in Update ends that
        // frame with one point.
        Player.Key(KeyCode.A);
        Player.Frame();
        Assert.Equal(1, trail.positionCount);
    }

    [Fact]
    public void LengthLabelsWrapsAndObserves()
    {
        Player.Load(5);
        Frames(1);
        Assert.Equal(new[] { "L=>2L" }, Player.Labels);
        Press("plusN");
        Assert.Equal(new[] { "L=>4L" }, Player.Labels);
        Press("plusN");
        Assert.Equal(new[] { "L=>6L" }, Player.Labels);
        Press("MinusN");
        Assert.Equal(new[] { "L=>2L" }, Player.Labels);

        float far = 0;
        for (int i = 0; i < 60; i++)
        {
            Player.Frame();
            far = Math.Max(far, At("ball").x);
        }
        Assert.Equal(46, far);
        Assert.InRange(At("ball").x, 0, 20);
        Assert.Equal(0, At("bbll").x);
        Press("obser");
        Frames(10);
        Assert.Equal(11, At("bbll").x);
    }

    [Fact]
    public void FiniteWellSplitsTheBallAtTheWall()
    {
        Player.Load(2);
        Press("obser");
        Until(() => GameObject.FindGameObjectWithTag("thr") != null, 200);
        var split = Tagged("thr").Concat(Tagged("rej")).Select(s => s.transform.position);
        // The transmitted and reflected spots both start at the wall, at x 180.
        Assert.Equal(new[] { new Vector3(180, 0, 0), new Vector3(180, 0, 0) }, split);
        float low = 0, high = 0, last = 0, lastBack = 0;
        for (int i = 0; i < 300; i++)
        {
            if (GameObject.FindGameObjectWithTag("thr") is GameObject through)
            {
                last = through.transform.position.x;
                low = Math.Min(low, through.transform.position.y);
            }
            if (GameObject.FindGameObjectWithTag("rej") is GameObject back)
            {
                lastBack = back.transform.position.x;
                high = Math.Max(high, back.transform.position.y);
            }
            Player.Frame();
        }
        Assert.Empty(Tagged("thr").Concat(Tagged("rej")));
        // The transmitted part carries half the amplitude right to twice the wall's x; the reflected
        // part its whole amplitude left to -10.
        Assert.InRange(low, -50.01f, -49.9f);
        Assert.InRange(high, 99.9f, 100.01f);
        Assert.Equal(360, last);
        Assert.Equal(-10, lastBack);
    }

    [Fact]
    public void TunnelSplitsTheTransmittedSpotAtTheSecondBarrier()
    {
        Player.Load(6);
        Press("obser");
        Until(() => GameObject.FindGameObjectWithTag("thrr") != null, 300);
        var at = new Vector3(At("wbll").x, -50, 0);
        Assert.Equal(at, GameObject.FindGameObjectWithTag("thrr").transform.position);
        Assert.Equal(at, GameObject.FindGameObjectWithTag("rejj").transform.position);

        // The spot reflected at the first barrier goes left on the transmitted spot's curve, 50 below.
        for (GameObject back; (back = GameObject.FindGameObjectWithTag("rej")) != null; Player.Frame())
            Assert.InRange(back.transform.position.y, -60, -30);
    }

    [Fact]
    public void DogPenSlidesTheRedWallAndLaunchesTheRoof()
    {
        Player.Load(7);
        Frames(1);
        var redwall = GameObject.Find("redwall").transform;
        var redwallt = GameObject.Find("redwallt");
        // With mass 1, AddForce adds force × 0.02 to the velocity, so pushes of 100, 100 and 1000
        // add 2, 2 and 20, giving the 24 checked after open.
        var roof = GameObject.Find("roof").GetComponent<Rigidbody>();
        float x = redwall.position.x;

        Press("start");
        Assert.Null(GameObject.Find("start"));
        Assert.NotNull(GameObject.Find("blank"));
        Until(() => GameObject.Find("open") != null, 400);
        Assert.Null(GameObject.Find("blank"));
        Assert.False(redwallt.activeSelf);
        Assert.Equal(x + 20, redwall.position.x, 3);

        Press("open");
        Assert.Null(GameObject.Find("open"));
        Until(() => GameObject.Find("retry") != null, 600);
        Assert.Equal(x, redwall.position.x, 3);
        Assert.True(redwallt.activeSelf);
        // Three pushes up of 100, 100 and 1000 for one fixed step each.
        Assert.Equal(24, roof.velocity.y, 3);

        Press("retry");
        Assert.Null(GameObject.Find("retry"));
        Assert.NotNull(GameObject.Find("start"));
        Assert.Equal(Vector3.zero, roof.velocity);
        Assert.Equal(new Vector3(0, 25, 0), roof.transform.position);
    }

    [Fact]
    public void DogModelTurnsAndCyclesMaterialsAndAnimationNames()
    {
        Player.Load(8);
        Frames(60);
        var dog = GameObject.Find("dog");
        // Sixty frames of 1/60 s make one second of play.
        Assert.Equal(new Vector3(15, 30, 45), dog.transform.localEulerAngles);

        // Select is lazy, so each press happens as Assert.All reaches its name, in order.
        var materials = new[] { "Toon", "Outline", "Standard" }.Select(name =>
        {
            Press("ChangeShaderButtonClicked");
            return dog.GetComponent<Renderer>().sharedMaterial.name == name;
        });
        Assert.All(materials, Assert.True);

        var text = GameObject.Find("Text").GetComponent<UnityEngine.UI.Text>();
        foreach (var name in new[] { "Idle", "Walk", "Run", "Idle" })
        {
            Press("ChangeText");
            Assert.Equal(name, text.text);
        }
    }

    [Fact]
    public void BeagleTakesARandomStepAfterASecond()
    {
        Player.Load(7);
        var beagle = GameObject.Find("beagle");
        var body = beagle.GetComponent<Rigidbody>();
        int frames = 0;
        // Frames are counted until the body gets a vertical velocity, at most 70 of them.
        for (; body.velocity.y == 0 && frames < 70; frames++) Player.Frame();
        Assert.InRange(frames, 60, 62);
        var step = body.velocity;
        Assert.Equal(3, step.y);
        Assert.InRange(step.x, -1, 1);
        Assert.InRange(step.z, -1, 1);
        // The heading from +z toward the step, with the sign of its x.
        float heading = Math.Sign(step.x) * MathF.Asin(Math.Abs(step.x) / MathF.Sqrt(step.x * step.x + step.z * step.z)) * 180 / MathF.PI;
        // The expected heading is wrapped into 0 to 360 like the stub's angles: a step with x -1
        // and z 1 gives -45, which is checked as 315.
        Assert.Equal((heading + 360) % 360, beagle.transform.localEulerAngles.y, 3);
    }
}
