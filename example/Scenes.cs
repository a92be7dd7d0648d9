// The game's scenes, built as the engine would load them: just the objects that the scripts find by
// name or take in fields, with the components that they read, active or not as the scripts expect,
// and the fields set as the scenes' inspectors would set them. Sprites and sounds are blank
// placeholders with a name. Used by the start (Program) and by the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects only when SceneManager.LoadPending runs the registered builder,
/// which happens after the objects that DontDestroyOnLoad does not keep are swept. So each builder
/// starts from an empty scene, apart from kept objects. Objects are found by name, as in
/// Commands.Send, so the names here must match the scripts' lookups exactly.
/// </summary>
public static class Scenes
{
    /// <summary>Each scrollbar's change, as the scene wires it: the object and the message.</summary>
    public static readonly Dictionary<string, string[]> changes = new Dictionary<string, string[]>
    {
        ["myScroolbar"] = new[] { "ScriptObject", "ScrollFun" },
    };

    /// <summary>
    /// Levels sizes the level buttons. Exercises sizes the picker's buttons and each of the
    /// exercise scene's parallel arrays, so index i of those arrays refers to the same exercise.
    /// </summary>
    const int Levels = 9, Exercises = 9;

    /// <summary>
    /// Common gives each of these names its own object with an AudioSource, in every scene except
    /// Extras.
    /// </summary>
    static readonly string[] voices =
    {
        "Amazing", "Amazing you did it", "Fantastic", "Great job", "Nice work", "Very good", "Outstanding", "Splendid",
        "click_1", "click_2", "click_3", "click_4", "click_5", "click_6", "particle_1", "particles_3",
    };

    /// <summary>
    /// Program calls this before "load 0", and it must run before any load, or LoadPending finds no
    /// builder and logs that the scene couldn't be loaded. Keys are boxed ints for build indices
    /// and strings for names. Commands.Load turns a numeric word into an int, so "load 3" reaches
    /// key 3, never a string "3".
    /// </summary>
    public static void Register()
    {
        // Holds only the LoadingScene script, whose Start requests the build index in
        // LoadingScene.SceneNumber. Loading it therefore leads on to another scene on a later
        // frame.
        Scene("LoadingScene", () => Add("LoadingScene").With<LoadingScene>());
        Scene(0, MainMenu);
        Scene(1, LevelSelect);
        Scene(2, ExercisePicker);
        Scene(3, ExerciseScene);
        Scene(4, Spa);
        Scene(5, Dance);
        Scene(6, Makeover);
        Scene(7, Award);
        Scene("Extras", Extras);
        // Set once rather than in a scene builder, so the two cameras, front-facing first, are the
        // same in every scene.
        WebCamTexture.devices = new[] { new WebCamDevice("front camera", true), new WebCamDevice("back camera", false) };
    }

    /// <summary>
    /// Wraps the builder so each load prints its key first, for example "[scene] 3" or "[scene]
    /// Extras", before any object is made.
    /// </summary>
    static void Scene(object key, Action build)
    {
        SceneManager.Register(key, () =>
        {
            Console.WriteLine("[scene] " + key);
            build();
        });
    }

    /// <summary>
    /// The parent is set before localPosition, so x and y are relative to the parent. SetActive
    /// comes last, so components chained on afterwards go onto an object that may already be
    /// inactive.
    /// </summary>
    static GameObject Add(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float y = 0)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.parent = parent?.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Returns the GameObject, not the component, so calls chain. The optional setter runs right
    /// after the component is added, and Get fetches the component back when a field needs it.
    /// </summary>
    static GameObject With<T>(this GameObject g, Action<T> set = null) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        set?.Invoke(c);
        return g;
    }

    /// <summary>
    /// Adds the behaviour disabled. For colliders this matters to Commands.ColliderOn: an object
    /// built with Off&lt;BoxCollider&gt; cannot be dragged or triggered until a script enables its
    /// collider.
    /// </summary>
    static GameObject Off<T>(this GameObject g) where T : Behaviour, new() => g.With<T>(c => c.enabled = false);

    static T Get<T>(this GameObject g) => g.GetComponent<T>();

    static GameObject Sprite(string name, GameObject parent = null) => Add(name, parent).With<SpriteRenderer>();

    /// <summary>
    /// Show formats any UnityEngine.Object by its name, so these names are what "show" prints for
    /// sprite fields.
    /// </summary>
    static Sprite Blank(string name) => new Sprite { name = name };

    /// <summary>
    /// Numbered from 1: Blanks("dj", 4) gives "dj 1" to "dj 4".
    /// </summary>
    static Sprite[] Blanks(string name, int count) => Enumerable.Range(1, count).Select(i => Blank(name + " " + i)).ToArray();

    static void Sounds(params string[] names)
    {
        foreach (var n in names) Add(n).With<AudioSource>();
    }

    static void Particles(params string[] names)
    {
        foreach (var n in names) Add(n).With<ParticleSystem>();
    }

    // Numbered objects such as "maskD (1)" to "maskD (165)".
    static GameObject[] Many(string name, int count, Func<GameObject, GameObject> make, string tag = "Untagged", GameObject parent = null)
    {
        // Every object gets the same tag and parent. make receives the new object and must return
        // it, which With and Off do. Element 0 is "name (1)".
        return Enumerable.Range(1, count).Select(i => make(Add(name + " (" + i + ")", parent, tag: tag))).ToArray();
    }

    // Numbered buttons, locked, each with its lock image.
    static (Button[], Image[]) Locked(string name, int count)
    {
        // Both arrays follow the same order, so index i is a button and its own lock. For example,
        // Locked("level", 9) gives "level (1)" to "level (9)", each non-interactable with a child
        // "lock" Image.
        var buttons = Many(name, count, g => g.With<Button>(b => b.interactable = false));
        return (buttons.Select(g => g.Get<Button>()).ToArray(), buttons.Select(g => Add("lock", g).With<Image>().Get<Image>()).ToArray());
    }

    /// <summary>
    /// White with the given alpha; Alpha(0) makes a sprite invisible until a script raises its
    /// alpha.
    /// </summary>
    static Color Alpha(float a) => new Color(1, 1, 1, a);

    // What every scene of the game has: the camera, the voices, clicks and particles that elnerex
    // plays, and the object that holds the scene's script.
    static GameObject Common()
    {
        // Camera.main looks for an active object tagged MainCamera, and Drag1 uses
        // Camera.main.ScreenToWorldPoint, so dragging depends on this object.
        Add("Main Camera", tag: "MainCamera").With<Camera>();
        Sounds(voices);
        Particles("particles_set_1", "particles_set_2", "last_2 (1)", "Hit_03");
        // Each scene builder puts its script on this object, and both the "send ScriptObject ..."
        // commands and the changes table reach it by this name.
        return Add("ScriptObject");
    }

    static void MainMenu()
    {
        var s = Common();
        Sounds("b.g63");
        var menu = s.AddComponent<mainMenu_1>();
        menu.b_bg = Sprite("b_bg");
        menu.character = Add("character", x: 12, y: -2.93f).With<SpriteRenderer>().With<Animator>();
        menu.title = Add("title", y: 8).With<SpriteRenderer>().Off<Animator>();
        // The three menu buttons all start at y -8 with tk2dButton disabled.
        menu.play_but = Add("play_but", y: -8).Off<tk2dButton>();
        menu.rate_us = Add("rate_us", y: -8).Off<tk2dButton>();
        menu.more_but = Add("more_but", y: -8).Off<tk2dButton>();
        var exit = s.AddComponent<ExitPopUp>();
        exit.ExitPopBg = Add("ExitPopBg").With<Image>();
        // ExitPopUp gets the same three objects that mainMenu_1 holds, so both scripts act on one
        // set of buttons.
        exit.playOfMainPage = menu.play_but;
        exit.rateOfMainPage = menu.rate_us;
        exit.moreFunOfMainPage = menu.more_but;
        exit.buttonAudioSource = Add("button_sound").With<AudioSource>().Get<AudioSource>();
        exit.buttonClickSound = new AudioClip { name = "button_click" };
        // Application.OpenURL prints these as "[url] ..." rather than opening a store.
        exit.RateUs_Android = "market://details?id=this.game";
        exit.MoreFun_Android = "market://search?q=pub:this.developer";
        exit.arrayOfColors = new[]
        {
            new Color(1, 0.6f, 0.6f, 1), new Color(1, 0.8f, 0.4f, 1), new Color(1, 1, 0.5f, 1), new Color(0.6f, 1, 0.6f, 1),
            new Color(0.5f, 0.9f, 1, 1), new Color(0.6f, 0.6f, 1, 1), new Color(0.9f, 0.6f, 1, 1),
        };
    }

    static void LevelSelect()
    {
        var sel = Common().AddComponent<LevelSelection>();
        (sel.levelbutton, sel.images) = Locked("level", Levels);
        // This button sits outside the levelbutton array and also starts locked. Many numbers from
        // 1, so its name does not clash with "level (1)".
        sel.level_zoro_button = Add("level (0)").With<Button>(b => b.interactable = false).Get<Button>();
        sel.bg = new AudioClip { name = "bg" };
    }

    static void ExercisePicker()
    {
        var pick = Common().AddComponent<excerxise_sel>();
        (pick.exc_sel_btns, pick.exc_sel_imgs) = Locked("exercise", Exercises);
    }

    static void ExerciseScene()
    {
        var ex = Common().AddComponent<Exercise>();
        Sounds("gym_sound", "count_3", "count_2", "count_1", "count_G");
        Add("COUNTDOWNANIME").Off<Animator>().With<countdownscript>();
        ex.b_bg = Sprite("b_bg");
        // Numbered from 0, unlike Many. Each character below is parented to its inactive
        // container, so it stays inactive until the container is activated.
        ex.whxih_shouldon = Enumerable.Range(0, Exercises).Select(i => Add("exercise " + i, active: false)).ToArray();
        // 7 is the run, on "Character (4)", and 8 the cycle, on "Character (5)".
        ex.characters = Enumerable.Range(0, Exercises).Select(i =>
            Add(i == 7 ? "Character (4)" : i == 8 ? "Character (5)" : "pose (" + i + ")", ex.whxih_shouldon[i]).Off<Animator>()).ToArray();
        // Only the run, exercise 7, has a "lines" child.
        Add("lines", ex.whxih_shouldon[7]).Off<Animator>();
        ex.animations = Enumerable.Range(0, Exercises).Select(i => "exercise_" + i).ToArray();
        ex.Charater = Add("Charater");
        ex.run_button = Add("run_button", active: false);
        ex.cycle_button = Add("cycle_button", active: false).Off<Animator>();
        // Starts inactive. It is the scrollbar named in changes, so a slide on it sends ScrollFun.
        ex.myScroolbar = Add("myScroolbar", active: false).With<Scrollbar>();
        ex.health_bar = Add("health_bar").With<Image>(i => i.fillAmount = 0).Get<Image>();
        ex._Time = Add("_Time").With<Text>().Get<Text>();
        ex.black_screen = Add("black_screen", active: false);
        ex.window_1 = Add("window_1", active: false);
        // window_1 gets star_1 to star_3 and "text (1)" to "text (3)", all with renderers off.
        for (int a = 1; a <= 3; a++)
        {
            Add("star_" + a, ex.window_1).Off<SpriteRenderer>().Off<Animator>();
            Add("text (" + a + ")", ex.window_1).Off<SpriteRenderer>();
        }
        ex.window_2 = Add("window_2", active: false);
    }

    static void Spa()
    {
        var spa = Common().AddComponent<spacharacter_7>();
        Sounds("bubbles", "done_clck", "brush_sound", "steam_sound", "sh_s");
        Particles("face_hit1", "face_hit2", "soapParticles", "Steam", "shower_water");
        foreach (var n in new[] { "indicator1", "twezer_indi", "twezer_indi1", "towel_indi", "eye-close (1)", "charcol_mask", "c", "face (1)", "ch", "brush_str" })
            Sprite(n);
        Sprite("eye-close").With<Animator>();
        Sprite("lip_0003_lip").With<Animator>();
        Add("PIMPLES").Off<Animator>();
        spa.b_bg = Sprite("b_bg");
        spa.next_btn = Add("next_btn", x: 8, y: -3).With<SpriteRenderer>();

        // The soap: the bottle is dragged until ten pieces touch its collider.
        spa.SOAPBOTTLE = Add("bottle13", x: -3, y: -2).With<SpriteRenderer>().Off<BoxCollider>().With<Drag1>();
        // The bottle's own collider is off, so the trigger messages go to this child's enabled
        // collider and its spacharacter_col_7.
        Add("bottleCollider", spa.SOAPBOTTLE).With<BoxCollider>().With<spacharacter_col_7>();
        // Ten pieces tagged "soap" have colliders on but renderers off.
        Many("soap", 10, g => g.Off<SpriteRenderer>().With<BoxCollider>(), "soap");
        // The sponge, its bubbles and drops, and the dirt that they clear.
        Sprite("spunge").Off<BoxCollider>().With<Drag1>().With<spacharacter_col_7>();
        // 68 bubbles tagged "soapBubble", invisible at alpha 0, with colliders off.
        Many("bubble", 68, g => g.With<SpriteRenderer>(r => r.color = Alpha(0)).Off<BoxCollider>(), "soapBubble");
        Many("drop", 10, g => g.With<SpriteRenderer>().Off<BoxCollider>());
        Many("dirt", 6, g => g.With<SpriteRenderer>());
        Many("black_head", 20, g => g.With<SpriteRenderer>());
        // The shower and the towel, with the water drops that they fill and dry.
        var shower = Add("shower", x: 11.73f).With<SpriteRenderer>().With<BoxCollider>();
        Add("sh_col", shower).Off<BoxCollider>().With<spacharacter_col_7>();
        // 16 drops tagged "w_drops", invisible at alpha 0, with colliders off.
        Many("water_drop", 16, g => g.With<SpriteRenderer>(r => r.color = Alpha(0)).Off<BoxCollider>(), "w_drops");
        Sprite("back_towel").Off<BoxCollider>().With<spacharacter_col_7>();
        // The three masks: bottle, brush with its collider, and painted layer.
        foreach (var (bottle, brush, col) in new[] { ("bottle", "brush", "charcol1"), ("bottle_straberry", "brush (1)", "strawcol"), ("lemon_bot", "brush (2)", "orgcol") })
        {
            Sprite(bottle).Off<tk2dButton>().Off<BoxCollider>().Off<Animator>();
            // Sprite(brush) is built first as the parent, so each colour's collider object is the
            // child of its brush, which carries brushDip. The child's collider starts off.
            Sprite(col, Sprite(brush).Off<BoxCollider>().With<brushDip>()).Off<BoxCollider>().With<spacharacter_col_7>();
        }
        // 165 tiles tagged "masking", with both the collider and the SpriteMask off.
        Many("maskD", 165, g => g.Off<BoxCollider>().Off<SpriteMask>(), "masking");
        spa.CAHRCOL_LAYER = Add("CAHRCOL_LAYER", active: false).With<SpriteRenderer>();
        spa.STRAW_LAYER = Add("STRAW_LAYER", active: false).With<SpriteRenderer>();
        spa.LEMON_LAYER = Add("LEMON_LAYER", active: false).With<SpriteRenderer>();
        spa.LOOK_1_THINGS = Add("LOOK_1_THINGS");
        spa.LOOK_2_THINGS = Add("LOOK_2_THINGS", active: false, x: 10.16f);
        spa.fruit_grid = Add("fruit_grid", active: false);
        // The eyebrows and the pimples, with the tweezers and the popper.
        Add("twexerCol", Sprite("teewzer").Off<BoxCollider>().With<Drag1>().Off<Animator>()).With<BoxCollider>().With<spacharacter_col_7>();
        Many("eyebrow", 20, g => g.With<SpriteRenderer>().Off<BoxCollider>(), "eyeB");
        // Unlike twexerCol, pimpCol starts with its collider off.
        Add("pimpCol", Sprite("pipmple_pop").Off<BoxCollider>().With<Drag1>()).Off<BoxCollider>().With<spacharacter_col_7>();
        Many("pimple", 10, g => g.With<SpriteRenderer>().Off<BoxCollider>(), "pimTag");
        // The dark circles: two pads, their places, the cream and the steamer.
        Sprite("dark_circle").With<BoxCollider>().With<spacharacter_col_7>();
        Sprite("cream_darkCircles");
        foreach (var pad in new[] { "left_pad", "right_pad" })
        {
            Sprite(pad).With<BoxCollider>().With<Drag1>();
            // Each pad, draggable with its collider on, has a separate empty object named with "
            // (1)".
            Add(pad + " (1)");
        }
        Sprite("streamer").Off<BoxCollider>().With<Drag1>().With<spacharacter_col_7>();
        spa.strawbery_face = Blank("strawbery_face");
        spa.lemon_mask_face = Blank("lemon_mask_face");
        spa.cry_lip = Blank("cry_lip");
        spa.prev_lip = Blank("prev_lip");
        spa.BACKTOWEL = Blank("BACKTOWEL");
        spa.towel = Blank("towel");
        spa.facefruits = Blanks("facefruit", 6);
        spa.new_chr = Blank("new_chr");
    }

    static void Dance()
    {
        var d = Common().AddComponent<dance_cahracter>();
        Sounds("b.g63", "lukk", "ouch", "weeping");
        d.b_bg = Sprite("b_bg");
        d.djs = Blanks("dj", 4);
        d.floors = Blanks("floor", 4);
        Sprite("club_dj");
        Sprite("club_floor");
        d.lights = Enumerable.Range(1, 4).Select(i => Add("light (" + i + ")", active: false)).ToArray();
        d.view1 = Add("view1", active: false).Off<Animator>();
        d.view2 = Add("view2", active: false).Off<Animator>();
        d.view3 = Add("view3", active: false).Off<Animator>();
        d.Floor_btn = Add("Floor_btn", active: false);
        d.dancses_btn = Add("dancses_btn", active: false);
        d.dancses_btn_p2 = Add("dancses_btn_p2", active: false);
        // Starts inactive, but its Animator, tk2dButton and check_dance_com are enabled.
        d.start_dance = Add("start_dance", active: false).With<Animator>().With<tk2dButton>().With<check_dance_com>();
        // The moving button rests inside the hit window, where a hit puts it back.
        Add("mid_btn", d.start_dance, x: -0.05102041f, y: -2.56f);
        // Seven inactive dances, numbered from "dance (0)" to "dance (6)".
        d.dances_list = Enumerable.Range(0, 7).Select(i => Add("dance (" + i + ")", active: false).With<Animator>()).ToArray();
        d.dropthusCha = Add("dropthusCha", active: false).With<Animator>();
        d.dropthusCha1 = Add("dropthusCha1", active: false).With<Animator>();
        Add("reset_btn").Off<SpriteRenderer>().Off<tk2dButton>();
        Add("next_btn").Off<SpriteRenderer>().Off<tk2dButton>();
    }

    static void Makeover()
    {
        var m = Common().AddComponent<makeover>();
        Sounds("b.g63", "bell1", "bell2", "bell3", "bell4", "bell5");
        m.b_bg = Sprite("b_bg");
        m.next_btn = Add("next_btn");
        Add("Viewport").Off<Animator>();
        for (int i = 1; i <= 8; i++) Add("lgb_" + i).Off<Button>();
        // Eight inactive grids, "grid (1)" to "grid (8)", each at x -681.9999 with its Animator
        // off.
        m.grid_arary = Enumerable.Range(1, 8).Select(i => Add("grid (" + i + ")", active: false, x: -681.9999f).Off<Animator>()).ToArray();
        m.right_grid = Add("right_grid");
        m.belt_sprties = Blanks("belt", 4);
        m.blush_sprties = Blanks("blush", 4);
        m.gulfs_sprties = Blanks("gulf", 4);
        m.lenses_sprties = Blanks("lense", 4);
        m.lipstick_sprties = Blanks("lip", 4);
        m.pent_sprties = Blanks("pant", 4);
        m.shirt_sprties = Blanks("shirt", 4);
        m.shoes_sprties = Blanks("shoe", 4);
        m.lipsticks = Blanks("lipstick", 4);
        // BgSoundScript's Awake calls DontDestroyOnLoad, so this object is kept through later
        // scene loads.
        Add("Empty").With<BgSoundScript>();
        // The body, carried into the award scene.
        var body = Add("body");
        foreach (var n in new[] { "belt", "gulf_right", "gulf_left", "lense", "lense (1)", "Left_pant", "Right_pant", "Shirt", "right_S", "left_S", "eye-close (1)" })
            Sprite(n, body);
        foreach (var n in new[] { "right_blush", "left_blush" })
            Sprite(n, body).With<BoxCollider>().Get<SpriteRenderer>().color = Alpha(0);
        Sprite("lip_0003_lip", body).With<Animator>();
        Sprite("eye-close", body).With<Animator>();
        Add("left_shou", body).Off<Animator>();
        // 111 masks tagged "lip" are children of body, with the mask off and the collider on.
        Many("Lip_msk", 111, g => g.Off<SpriteMask>().With<BoxCollider>(), "lip", body);
        // blish_col is a child of brush_blus_on, and lip_col below is a child of the lipstick
        // sprite. Each has an enabled collider and makeover_col.
        Add("blish_col", Add("brush_blus_on")).With<BoxCollider>().With<makeover_col>();
        Add("lip_col", Sprite("lipstick")).With<BoxCollider>().With<makeover_col>();
    }

    static void Award()
    {
        Common().AddComponent<last_scene>().b_bg = Sprite("b_bg");
        Add("Main");
        Sprite("Medal123").Off<BoxCollider>();
        Sprite("tropy123").Off<BoxCollider>();
        // b_1, b_2, b_3 and tropy have renderers off.
        foreach (var n in new[] { "b_1", "b_2", "b_3", "tropy" }) Add(n).Off<SpriteRenderer>();
        Add("home_btn").Off<SpriteRenderer>().Off<tk2dButton>();
    }

    // The scripts that no scene number names.
    static void Extras()
    {
        // Skips Common, so this scene has no voices, particles or ScriptObject.
        Add("Main Camera", tag: "MainCamera").With<Camera>();
        // raw_img is made inside the setter as its own root object, not a child of Camera.
        Add("Camera").With<Camera_Script>(c => c.raw_img = Add("raw_img").With<RawImage>().Get<RawImage>());
        Add("Share").With<Social_Media_Share>();
        Add("Cube").With<rotObj>();
        // Both this object and Box have enabled colliders, so "trigger Trigger Box enter" sends
        // OnTriggerEnter to each side with the other's collider.
        Add("Trigger").With<BoxCollider>().With<colliderdected>(c => c.temp = new List<GameObject>());
        Add("Box").With<BoxCollider>();
    }
}
