/*
 * Lays out each scene by name when SceneManager swaps it in, and turns the player's console lines
 * into button clicks, InputField text or heard speech. Setup hands Build and the build order to
 * SceneManager, so it must run before the first LoadScene. Build then resets the button table and
 * the input field and fills them for the new scene, so Input always acts on the loaded scene.
 * Every GameObject made here joins Engine.objects as it is constructed, and Engine.Load sends
 * Awake only after Build returns, so each wired field is set before any script's Awake reads it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Windows.Speech;

/// <summary>
/// The scenes as Unity's editor would hold them: the build order, each scene's objects with their
/// scripts and wired fields, and the player's typed lines as clicks, speech or typing.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The position of each name is its build index, which LoadScene takes. For example, "menu" is
    /// 0, "levels" is 1, and level N's win, lose and level scenes sit at 3N-1, 3N and 3N+1, so
    /// level1 is 4 and speech is 20. Reordering changes which scene each index loads.
    /// </summary>
    public static readonly string[] buildOrder =
    {
        "menu", "levels",
        "win1", "lose1", "level1",
        "win2", "lose2", "level2",
        "win3", "lose3", "level3",
        "win4", "lose4", "level4",
        "win5", "lose5", "level5",
        "win6", "lose6", "level6",
        "speech",
    };

    /// <summary>
    /// The loaded scene's buttons, by the name that the player types after '/'.
    /// </summary>
    static readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();

    /// <summary>
    /// The speech screen's InputField; null in other scenes.
    /// </summary>
    static InputField input;

    /// <summary>
    /// Play.Load calls this before every load because WordBankTests replaces both SceneManager
    /// statics.
    /// </summary>
    public static void Setup()
    {
        SceneManager.scenesInBuild = buildOrder;
        SceneManager.build = Build;
    }

    /// <summary>
    /// A typed line: "/NAME" clicks the scene's button NAME; any other line is typed into the
    /// speech screen's InputField, or else is what the microphone hears.
    /// </summary>
    public static void Input(string line)
    {
        // A line starting with '/' never reaches the InputField or the recognizer, even if no
        // button matches.
        if (line.StartsWith("/"))
        {
            // Trimming lets "/ skip " click "skip". An unknown name prints the button list instead
            // of failing.
            if (buttons.TryGetValue(line.Substring(1).Trim(), out var button))
                button.onClick.Invoke();
            else
                ShowButtons();
        }
        else if (input != null)
            input.text = line;
        else
            KeywordRecognizer.Hear(line);
    }

    /// <summary>
    /// Engine.Load runs this after it has emptied the scene, so only the objects made here exist.
    /// </summary>
    static void Build(Scene scene)
    {
        // Without this reset, a name or field from the previous scene would keep pointing at an
        // object that is no longer in the scene.
        buttons.Clear();
        input = null;
        switch (scene.name)
        {
            case "levels":
                // One script object receives all six level buttons, each wired to its own method.
                var select = Script<level>();
                Button("level 1").onClick.AddListener(select.Playlevel_1);
                Button("level 2").onClick.AddListener(select.Playlevel_2);
                Button("level 3").onClick.AddListener(select.Playlevel_3);
                Button("level 4").onClick.AddListener(select.Playlevel_4);
                Button("level 5").onClick.AddListener(select.Playlevel_5);
                Button("level 6").onClick.AddListener(select.Playlevel_6);
                Button("back").onClick.AddListener(Script<back>().PlayGame);
                break;
            case "win1":
                Button("next").onClick.AddListener(Script<NextSceneLoader>().PlayGame);
                Button("menu").onClick.AddListener(Script<backtomenu>().PlayGame);
                break;
            case "lose1":
                Button("menu").onClick.AddListener(Script<backtomenutwo>().PlayGame);
                break;
            case "win2":
                Button("next").onClick.AddListener(Script<next2>().PlayGame);
                Button("menu").onClick.AddListener(Script<BackByFive>().PlayGame);
                break;
            case "lose2":
                Button("menu").onClick.AddListener(Script<BackBySix>().PlayGame);
                break;
            case "win3":
                Button("next").onClick.AddListener(Script<next3>().PlayGame);
                Button("menu").onClick.AddListener(Script<BackByEight>().PlayGame);
                break;
            case "lose3":
                Button("menu").onClick.AddListener(Script<BackByNine>().PlayGame);
                break;
            case "win4":
                Button("next").onClick.AddListener(Script<next4>().PlayGame);
                Button("menu").onClick.AddListener(Script<BackByEleven>().PlayGame);
                break;
            case "lose4":
                Button("menu").onClick.AddListener(Script<BackByTwelve>().PlayGame);
                break;
            case "win5":
                Button("next").onClick.AddListener(Script<next5>().PlayGame);
                Button("menu").onClick.AddListener(Script<BackByFourteen>().PlayGame);
                break;
            case "lose5":
                Button("menu").onClick.AddListener(Script<BackByFifteen>().PlayGame);
                break;
            // The last level's win screen has only a menu button.
            case "win6":
                Button("menu").onClick.AddListener(Script<BackBySeventeen>().PlayGame);
                break;
            case "lose6":
                Button("menu").onClick.AddListener(Script<BackByEighteen>().PlayGame);
                break;
            case "speech":
                var test = Script<Test>();
                // The same field goes to the script and to the static, so typed lines set the text
                // that the script reads. The speak button is handed to the script's field rather
                // than given a listener here.
                test.input = input = new GameObject("input").AddComponent<InputField>();
                test.button = Button("speak");
                break;
            // This catches level1 to level6. It must stay below the "levels" case, because
            // "levels" also starts with "level" and this case would take it.
            case var name when name.StartsWith("level"):
                Level();
                break;
        }
        // Scenes that create no buttons, such as menu, print nothing here.
        ShowButtons();
    }

    static void ShowButtons()
    {
        if (buttons.Count > 0)
            Console.WriteLine("buttons: /" + string.Join(" /", buttons.Keys));
    }

    /// <summary>
    /// One "game" object carries the script and all six banks. The object names given to Text
    /// matter, because Play.Shown finds Texts by name.
    /// </summary>
    static void Level()
    {
        var game = new GameObject("game");
        var script = game.AddComponent<NewBehaviourScript>();
        script.MyDB1 = game.AddComponent<MyDB1>();
        script.MyDB2 = game.AddComponent<MyDB2>();
        script.MyDB3 = game.AddComponent<MyDB3>();
        script.MyDB4 = game.AddComponent<MyDB4>();
        script.MyDB5 = game.AddComponent<MyDB5>();
        script.MyDB6 = game.AddComponent<MyDB6>();
        script.level_text = Text("level");
        script.vocabulary = Text("word");
        script.Chance_text = Text("skips");
        script.bgm = new GameObject("bgm").AddComponent<AudioSource>();
        script.button_bgm = new GameObject("button bgm").AddComponent<AudioSource>();
        Button("skip").onClick.AddListener(script.Click);

        var timing = new GameObject("timer").AddComponent<Timing>();
        timing.ShowTime = Text("time");
        timing.time_toanswer = new GameObject("time bar").AddComponent<Image>();

        var hero = Body("Player", -3);
        var enemy = Body("Enemy", 3);

        var player = hero.AddComponent<PlayerController>();
        // Clip events are sent by reflection, so each method name must match a method on the
        // object's scripts exactly. A name with no match calls nothing.
        player.anim = Animator(hero, "Attack", "animover", "PlayerHit", "Hittstop");
        player.Hit = hero.AddComponent<AudioSource>();
        player.speed = 5;
        player.damage = 1;
        player.health = 3;
        // The hero patrols between x -3 and 0, and the enemy between 0 and 3. Each body starts at
        // its outer point.
        player.leftpoint = Point(hero, -3);
        player.rightpoint = Point(hero, 0);
        player.Enemy1 = enemy;
        // The Image from Bar sits on the same object as the bar script, where the tests read
        // fillAmount.
        Bar("hero bar").AddComponent<HealthBar>().healthtext = Text("hero");

        var foe = enemy.AddComponent<Enemy>();
        foe.ani = Animator(enemy, "EnemyAttack", "eanimover", "EnemyHit", "Hitstop");
        foe.Hit = enemy.AddComponent<AudioSource>();
        foe.espeed = 5;
        foe.edamage = 1;
        foe.health = 5;
        foe.eleftpoint = Point(enemy, 0);
        foe.erightpoint = Point(enemy, 3);
        foe.Player = hero;
        Bar("enemy bar").AddComponent<EHealthBar>().ehealthtext = Text("enemy");
    }

    /// <summary>
    /// Each call makes a new object named after the type, so Play.Find can locate it.
    /// </summary>
    static T Script<T>() where T : MonoBehaviour, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    /// <summary>
    /// The indexer overwrites, so if a scene reused a button name, the last button with that name
    /// would take it.
    /// </summary>
    static Button Button(string name) => buttons[name] = new GameObject(name).AddComponent<Button>();

    static Text Text(string name) => new GameObject(name).AddComponent<Text>();

    static GameObject Bar(string name)
    {
        var bar = new GameObject(name);
        bar.AddComponent<Image>();
        return bar;
    }

    static GameObject Body(string name, float x)
    {
        var body = new GameObject(name);
        body.transform.position = new Vector3(x, 0, 0);
        body.AddComponent<Rigidbody2D>();
        return body;
    }

    /// <summary>
    /// A patrol point, made a child of the body as in the scene; the body's script detaches it.
    /// </summary>
    static Transform Point(GameObject body, float x)
    {
        // The position is set before SetParent, so the parent's later moves shift the point but
        // the placement does not.
        var point = new GameObject(body.name + " point").transform;
        point.position = new Vector3(x, 0, 0);
        point.SetParent(body.transform);
        return point;
    }

    /// <summary>
    /// The body's Animator with its attack clip (half a second) and hit clip (0.3 s), each ending
    /// with its event.
    /// </summary>
    static Animator Animator(GameObject body, string attack, string attackOver, string hit, string hitOver)
    {
        var animator = body.AddComponent<Animator>();
        animator.AddClipEvent(attack, 0.5f, attackOver);
        animator.AddClipEvent(hit, 0.3f, hitOver);
        return animator;
    }
}
