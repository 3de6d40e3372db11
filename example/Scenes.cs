/*
 * Each level is built by constructing objects, which join the host scene as they are made, and by
 * wiring script fields to them before the first frame runs. Load clears the host and the button
 * table first, so nothing carries over from the previous level. Solid builds on Make by adding a
 * collider and a coloured mesh so that raycasts can hit the object, and Pad and Key add a light or
 * sound on top. The buttons table is what Program's click command looks up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The wiring that the engine's scenes would hold: blank objects (no art) carrying the real
/// scripts, each field set as the scripts and their comments say. Level 0 is the main menu, 1 the
/// studio, 2 the credits.
/// </summary>
public static class Scenes
{
    /// <summary>The level's UI buttons by name: the button, its canvas and what its click calls.</summary>
    public static readonly Dictionary<string, (Button button, Canvas canvas, Action click)> buttons =
        new Dictionary<string, (Button, Canvas, Action)>();

    /// <summary>
    /// Any other level throws only after the scene has been cleared, which leaves it empty.
    /// </summary>
    public static void Load(int level)
    {
        Host.Clear();
        buttons.Clear();
        switch (level)
        {
            case 0: Menu(); break;
            case 1: Studio(); break;
            case 2: Credits(); break;
            default: throw new ArgumentOutOfRangeException(nameof(level), "levels are 0, 1 and 2");
        }
    }

    /// <summary>
    /// The camera sees 30 by 20 units from its position: the drums at x 0 to 30, the piano at 30
    /// to 60. Each pad and key is its own player, carrying the mesh, light and sound it drives.
    /// </summary>
    static void Studio()
    {
        // At z -10 the camera sits in front of every box, because the stub's rays start at the
        // camera's z and run along +z.
        GameObject eye = Make("Main Camera", 0, 0, -10);
        Camera cam = eye.AddComponent<Camera>();
        // TouchInput requires a Camera, and since one is already present no second camera is
        // added.
        eye.AddComponent<TouchInput>();

        // The pads stand in a row at y 13, 4 units apart, each 3 wide: with the camera at x 0,
        // touching (3, 13) lands on Kick, whose span is 1.5 to 4.5.
        GameObject kick = Pad("Kick", 3), snare = Pad("Snare", 7), hat = Pad("Hat", 11),
            cling = Pad("Cling", 15), clap = Pad("Clap", 19), vush = Pad("Vush", 23);
        kick.AddComponent<KickPad>().player = kick;
        snare.AddComponent<SnarePad>().player = snare;
        hat.AddComponent<HatPad>().player = hat;
        cling.AddComponent<ClingPad>().player = cling;
        clap.AddComponent<ClapPad>().player = clap;
        vush.AddComponent<VushPad>().player = vush;

        // White keys side by side, black keys nearer the camera between them.
        GameObject z = Key("Z", 31, true), x = Key("X", 33, true), c = Key("C", 35, true),
            v = Key("V", 37, true), b = Key("B", 39, true), n = Key("N", 41, true),
            m = Key("M", 43, true), comma = Key("Comma", 45, true),
            s = Key("S", 32, false), d = Key("D", 34, false), g = Key("G", 38, false),
            h = Key("H", 40, false), j = Key("J", 42, false);
        z.AddComponent<ZKeyKickMover>().player = z;
        x.AddComponent<XKeyKickMover>().player = x;
        c.AddComponent<CKeyKickMover>().player = c;
        v.AddComponent<VKeyPlayerSound>().player = v;
        b.AddComponent<BKeyPlayerSound>().player = b;
        n.AddComponent<NKeyKickMover>().player = n;
        m.AddComponent<MKeyKickMover>().player = m;
        comma.AddComponent<CommaKeyKickMover>().player = comma;
        s.AddComponent<SKeyKickMover>().player = s;
        d.AddComponent<DKeyKickMover>().player = d;
        g.AddComponent<GKeyPlayerSound>().player = g;
        h.AddComponent<HKeyPlayerSound>().player = h;
        j.AddComponent<JKeyKickMover>().player = j;

        // The recording controls form a row at y 4, below the pads.
        GameObject recorder = Solid("MicroStart", 3, 4, 3, 3, Color.white);
        micrRec rec = recorder.AddComponent<micrRec>();
        rec.player = recorder;
        rec.colo = new Material { name = "colo", color = Color.white };
        rec.colo2 = new Material { name = "colo2", color = Color.red };
        // This replaces Solid's unnamed white material, so Describe prints "colo" rather than a
        // colour.
        recorder.GetComponent<MeshRenderer>().material = rec.colo;

        GameObject playback = Solid("MicroPlay", 7, 4, 3, 3, Color.white);
        playback.AddComponent<micrPlay>().player = playback;

        GameObject loop = Solid("Loop", 11, 4, 3, 3, Color.white);
        // With playOnAwake set and the source disabled, enabling it later starts play through the
        // stub's enabled hook; the placeholder clip lets Play report playing.
        AudioSource looping = Sound(loop);
        looping.playOnAwake = true;
        looping.enabled = false;
        // Lights start off, so a script that switches one on shows as "Light on" in the printed
        // state.
        Add<Light>(loop, false);
        loop.AddComponent<Loop>();

        GameObject reverb = Solid("Reverb", 15, 4, 3, 3, Color.white);
        Add<Light>(reverb, false);
        Add<AudioReverbZone>(reverb, false);
        reverb.AddComponent<Reverb>().player = reverb;

        // x 27 lies inside the drum view (0 to 30), and the piano button's x 57 lies inside the
        // piano view (30 to 60).
        GameObject toPiano = Solid("Drums Camera Button", 27, 4, 3, 3, Color.white);
        Add<Light>(toPiano, false);
        DrummCamMov drums = toPiano.AddComponent<DrummCamMov>();
        drums.cam = cam;
        drums.batton = toPiano;

        GameObject toDrums = Solid("Piano Camera Button", 57, 4, 3, 3, Color.white);
        Add<Light>(toDrums, false);
        PianoCamMov piano = toDrums.AddComponent<PianoCamMov>();
        piano.cam = cam;
        piano.batton = toDrums;
        // 30 is the gap between the two views described above.
        piano.MoveDistance = 30;

        GameObject exit = Solid("Exit Button", 27, 17, 3, 3, Color.white);
        Add<Light>(exit, false);
        exit.AddComponent<Exit>().bat = exit;

        // The title and its images have no colliders, so touches around (15, 10) pass through them
        // to the boxes.
        GameObject title = Make("Title", 15, 10);
        Canvas canvas = title.AddComponent<Canvas>();
        OnClick onClick = title.AddComponent<OnClick>();
        onClick.CanvasObject = title;
        onClick.Panl = Make("Panel", 15, 10).AddComponent<Image>();
        onClick.Music = Make("Music", 15, 14).AddComponent<Image>();
        onClick.Studio = Make("Studio", 15, 12).AddComponent<Image>();
        onClick.Belranor = Make("Belranor", 15, 6).AddComponent<Image>();
        // Play shares the title's canvas, so a click works only while both stay enabled.
        onClick.ButtonObject = UiButton("Play", 15, 9, canvas, onClick.Ploy).gameObject;
    }

    static void Menu()
    {
        // All three canvases start enabled. Each button below is registered with the canvas it
        // sits on, so whether it can be clicked depends on that menu.
        Canvas startMenu = Make("Start Menu", 15, 10).AddComponent<Canvas>();
        Canvas optionMenu = Make("Option Menu", 15, 10).AddComponent<Canvas>();
        Canvas quitMenu = Make("Quit Menu", 15, 10).AddComponent<Canvas>();
        MenuScript menu = Make("Menu", 15, 10).AddComponent<MenuScript>();
        menu.startMenu = startMenu;
        menu.optionMenu = optionMenu;
        menu.quitMenu = quitMenu;
        menu.startText = UiButton("Start", 15, 12, startMenu, menu.StartLevel);
        menu.optionsText = UiButton("Options", 15, 10, startMenu, menu.OptionPress);
        menu.exitText = UiButton("Exit", 15, 8, startMenu, menu.ExitPress);
        menu.backText = UiButton("Back", 15, 4, optionMenu, menu.BackPress);
        // Yes and No live only in the button table, not in script fields.
        UiButton("Yes", 12, 8, quitMenu, menu.ExitGame);
        UiButton("No", 18, 8, quitMenu, menu.NoPress);
        GameObject transition = Make("Transition", 15, 10);
        menu.transition = transition.AddComponent<Image>();
        // The animation starts stopped, so Describe shows "animation still" until something plays
        // it.
        transition.AddComponent<Animation>();
    }

    static void Credits()
    {
        CreditsScript credits = Make("Credits", 15, 10).AddComponent<CreditsScript>();
        credits.game = Word("Game", 6);
        credits.made = Word("Made", 12);
        credits.by = Word("By", 18);
        credits.welmera = Word("Welmera", 24);
    }

    /// <summary>
    /// The constructor adds the object to the host scene, so the next frame sees it.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z = 0)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    /// <summary>A touchable, coloured box.</summary>
    static GameObject Solid(string name, float x, float y, float width, float height, Color colour, float z = 0)
    {
        GameObject solid = Make(name, x, y, z);
        // A depth of 1 at z 0 puts the front face at -0.5, which the stub raycast uses to pick the
        // nearest box.
        solid.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
        solid.AddComponent<MeshRenderer>().material = new Material { color = colour };
        return solid;
    }

    static GameObject Pad(string name, float x)
    {
        GameObject pad = Solid(name, x, 13, 3, 3, Color.gray);
        Add<Light>(pad, false);
        Sound(pad);
        return pad;
    }

    static GameObject Key(string key, float x, bool white)
    {
        // Black keys are 1 by 4 at z -1, so their front face is at -1.5 and they win where boxes
        // overlap: world point (32, 12) hits S rather than Z or X.
        GameObject made = white ? Solid("Key " + key, x, 9, 2, 10, Color.white)
            : Solid("Key " + key, x, 12, 1, 4, Color.black, -1);
        Sound(made);
        return made;
    }

    /// <summary>An audio source with a blank placeholder clip, which does not play by itself.</summary>
    static AudioSource Sound(GameObject owner)
    {
        AudioSource source = owner.AddComponent<AudioSource>();
        // A non-null clip is what lets the stub's AudioSource.Play report playing.
        source.clip = new AudioClip { name = owner.name };
        return source;
    }

    static T Add<T>(GameObject owner, bool enabled) where T : Behaviour, new()
    {
        T added = owner.AddComponent<T>();
        // The change hook runs only when the value actually changes, so passing true to a new
        // behaviour does nothing.
        added.enabled = enabled;
        return added;
    }

    static Button UiButton(string name, float x, float y, Canvas canvas, Action click)
    {
        Button button = Make(name, x, y).AddComponent<Button>();
        // Indexed assignment means a duplicate name replaces the earlier entry instead of
        // throwing.
        buttons[name] = (button, canvas, click);
        return button;
    }

    static GameObject Word(string name, float x)
    {
        GameObject word = Make(name, x, 10);
        word.AddComponent<Animation>();
        return word;
    }
}
