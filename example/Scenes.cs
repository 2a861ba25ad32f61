/*
 * Builds each scene of the player's list from code: every builder creates the named objects,
 * attaches one script component and fills its fields, then binds buttons to that script's methods.
 * The helpers build on one another: Make places a named object in the current scene, Button and
 * Buttons add bound buttons, Box adds a box collider, Traced adds a trail, and Spot makes a 2×2×2
 * prefab kept out of the scene. Builders run from Player.Build after it has cleared the previous
 * scene, so the objects made here form the whole new scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The build list: each scene made with the objects that the scripts look up, move, bind or instantiate.</summary>
public static class Scenes
{
    /// <summary>
    /// A builder's position is its scene number for Player.Load and SceneManager.LoadScene, so
    /// reordering renumbers every route; Function is last, at 9.
    /// </summary>
    public static void Install() => Player.Scenes = new Action[]
    {
        Intro, InfiniteWell, FiniteWell, LimitMenu, UnlimitMenu, Length, Tunnel, DogPen, DogModel, Function
    };

    static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static GameObject Button(string name, Action onClick)
    {
        var go = Make(name);
        // A null action makes a button that can be pressed and does nothing, as "blank" in DogPen.
        go.AddComponent<Button>().onClick = onClick;
        return go;
    }

    /// <summary>A button for each method, named after it.</summary>
    static void Buttons(params Action[] methods)
    {
        // A bound method's own name becomes the button name, so presses use "Click", "plusN" and
        // the like.
        foreach (var method in methods) Button(method.Method.Name, method);
    }

    static GameObject Box(GameObject go, float width, float height, float depth, bool trigger = false)
    {
        var box = go.AddComponent<Collider>();
        box.size = new Vector3(width, height, depth);
        box.isTrigger = trigger;
        return go;
    }

    static GameObject Traced(string name, float y)
    {
        var go = Make(name, 0, y);
        go.AddComponent<TrailRenderer>();
        return go;
    }

    static GameObject Spot() => Box(Player.Prefab("spot"), 2, 2, 2);

    static void Intro()
    {
        var menu = Make("Canvas").AddComponent<intro>();
        Buttons(menu.Click, menu.Click2, menu.Click3, menu.Click4);
    }

    static void InfiniteWell()
    {
        Traced("ball", 0);
        Traced("bbll", -250);
        var well = Make("Canvas").AddComponent<unlimited>();
        well.amplitude = 100;
        well.wavelength = 1;
        well.velocity = 1;
        well.spot = Spot();
        Buttons(well.Click, well.plusN, well.MinusN, well.obser, well.rset);
    }

    static void FiniteWell()
    {
        var well = Make("Canvas").AddComponent<limited>();
        well.amplitude = 100;
        well.wavelength = 1;
        well.velocity = 1;
        Box(Traced("ball", 0), 2, 2, 2);
        // The ball needs its own box, since a trigger message needs two overlapping colliders. The
        // wall's trigger box, 400 high at x 180, meets the ball's 2×2×2 box as the ball passes.
        Box(Make("wall", 180), 2, 400, 10, true).AddComponent<limit>().spot = Spot();
        Buttons(well.Click, well.plusL, well.MinusL, well.obser, well.rset);
    }

    static void LimitMenu()
    {
        var menu = Make("Canvas").AddComponent<limitb>();
        Buttons(menu.Click, menu.Click2, menu.Click3);
    }

    static void UnlimitMenu()
    {
        var menu = Make("Canvas").AddComponent<unlimitb>();
        Buttons(menu.Click, menu.Click2, menu.Click3);
    }

    static void Length()
    {
        Traced("ball", 0);
        Traced("bbll", -250);
        var wave = Make("Canvas").AddComponent<length>();
        wave.amplitude = 100;
        wave.wavelength = 2;
        wave.velocity = 1;
        wave.spot = Spot();
        Buttons(wave.Click, wave.plusN, wave.MinusN, wave.obser, wave.rset);
    }

    static void Tunnel()
    {
        var wave = Make("Canvas").AddComponent<turnel>();
        wave.amplitude = 100;
        wave.wavelength = 1;
        wave.velocity = 1;
        Box(Traced("ball", 0), 2, 2, 2);
        // The transmitted spot runs from the first barrier at 100 and is removed past 200.
        var spot = Spot();
        Box(Make("wall", 100), 2, 400, 10, true).AddComponent<limit2>().spot = spot;
        Box(Make("wbll", 150), 2, 400, 10, true).AddComponent<limit3>().spot = spot;
        Buttons(wave.Click, wave.plusL, wave.MinusL, wave.obser, wave.rset);
    }

    static void DogPen()
    {
        var beagle = Box(Make("beagle"), 1, 1, 1);
        beagle.AddComponent<Rigidbody>();
        beagle.AddComponent<Animator>();
        var walk = beagle.AddComponent<MoveRandom>();
        beagle.AddComponent<DogController>();
        // Four trigger walls tagged "wall" close a 20 by 20 pen; each is 21 long so the corners
        // meet.
        Box(Make("pen", -10), 1, 2, 21, true).tag = "wall";
        Box(Make("pen", 10), 1, 2, 21, true).tag = "wall";
        Box(Make("pen", 0, 0, -10), 21, 2, 1, true).tag = "wall";
        Box(Make("pen", 0, 0, 10), 21, 2, 1, true).tag = "wall";
        Make("roof", 0, 25).AddComponent<Rigidbody>();
        Make("redwall", -10, 1, 12);
        Make("redwallt", 0, 1, 12);
        Button("start", walk.clickstart);
        Button("open", walk.clickopen);
        Button("blank", null);
        Button("retry", walk.clickretry);
        Buttons(walk.back);
    }

    static void DogModel()
    {
        var dog = Make("dog");
        dog.AddComponent<Renderer>();
        dog.AddComponent<Rotation>();
        var shader = dog.AddComponent<ChangeShader>();
        shader.material = new[] { new Material("Standard"), new Material("Toon"), new Material("Outline") };
        var model = dog.AddComponent<dogmodel>();
        var animations = Make("ChangeText").AddComponent<ChangeButtonText>();
        animations.AnimationNames = new[] { "Idle", "Walk", "Run" };
        // The label is made a child so that GetComponentInChildren reaches it and it is hidden
        // along with its parent.
        animations.gameObject.AddComponent<Button>().onClick = animations.ChangeText;
        var label = Make("Text");
        label.AddComponent<Text>().text = "Button";
        label.transform.SetParent(animations.transform);
        Buttons(shader.ChangeShaderButtonClicked);
        // These names are set by hand because Buttons would name both of them "Click", and Find
        // returns only the first active match.
        Button("dogmodel.Click", model.Click);
        var back = Make("Real.Click").AddComponent<Real>();
        back.gameObject.AddComponent<Button>().onClick = back.Click;
    }

    /// <summary>Reached by no menu. "observe" and "reset" are clicked on the screen through the camera.</summary>
    static void Function()
    {
        Traced("ball", 0);
        Traced("bbll", -200);
        // The camera sits at z -10 looking along +z, tagged so that Camera.main finds it. A screen
        // click at (700, 500) maps to world (700 - 400, 500 - 300) = (300, 200), the observe box,
        // and a click at (700, 450) maps to (300, 150), the reset box.
        var camera = Make("Main Camera", 0, 0, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        // These boxes carry no button; only a ray from a screen click reaches them.
        Box(Make("observe", 300, 200), 80, 30, 1);
        Box(Make("reset", 300, 150), 80, 30, 1);
        var wave = Make("Canvas").AddComponent<function>();
        wave.amplitude = 100;
        wave.wavelength = 2;
        wave.velocity = 1;
        wave.spot = Spot();
    }
}
