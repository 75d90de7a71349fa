// The example host: it does Unity's part for the game. It builds the three scenes in code as the
// Unity scenes hold them, runs frames, and turns typed commands into taps, clicks, keys and collisions.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set by the quitting handler. Main checks it before reading each line, so Application.Quit
    /// ends the loop once the current command has finished.
    /// </summary>
    static bool quit;

    /// <summary>
    /// The static constructor subscribes once per process. Start only clears the flag, so calling
    /// Start again adds no second handler.
    /// </summary>
    static Program() => Application.quitting += () => { Console.WriteLine("The game quits."); quit = true; };

    public static void Main()
    {
        Start();
        // Reads commands until quit is set or input ends, when ReadLine returns null.
        for (string line; !quit && (line = Console.ReadLine()) != null;) Run(line);
    }

    public static void Start()
    {
        quit = false;
        // Reset empties the roots and any pending load. The scene builders must be registered
        // before LoadScene(0), which only records the index; the Step that follows builds the menu
        // and starts it.
        Engine.Reset();
        // The array position is the scene index (0 menu, 1 mode selection, 2 game), the number
        // that LoadScene and Engine.scene use.
        Engine.scenes = new Action[] { Menu, Modes, Game };
        SceneManager.LoadScene(0);
        Step();
    }

    // One frame; after a scene load, two more, so the scene and the level it makes have started.
    static void Step()
    {
        // After a load, the first extra frame runs Start on the new scene's scripts, where
        // levelInstantiate makes its copy. The second runs Start on the copy's scripts, which the
        // first frame's script list did not hold.
        if (Engine.Frame()) { Engine.Frame(); Engine.Frame(); }
    }

    public static void Run(string line)
    {
        // Extra spaces are dropped, and rest rejoins the words after the command with single
        // spaces, so a name like "Main Camera" survives.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var rest = string.Join(" ", words.Skip(1));
        try
        {
            switch (words[0])
            {
                // Sends OnMouseDown with no argument to every script on the object.
                case "tap": Engine.Send(Find(rest), "OnMouseDown", null); break;
                // Goes through Button.Press, so a button that is not interactable does nothing. An
                // object without a Button throws, and the catch below prints the message.
                case "click": Find(rest).GetComponent<Button>().Press(); break;
                // The last word is the method and the words between are the object's name: "send
                // Explosion fensalio" calls fensalio on Explosion.
                case "send": Find(string.Join(" ", words[1..^1])).SendMessage(words[^1]); break;
                // Enum.Parse throws on a name that KeyCode lacks. The key counts as down only
                // until the end of the next frame.
                case "key": Engine.KeyDown(Enum.Parse<KeyCode>(rest)); break;
                case "hit":
                    // Names here are single words, words[1] and words[2]; each side then receives
                    // a collision that names the other.
                    var (a, b) = (Find(words[1]), Find(words[2]));
                    Engine.Send(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
                    Engine.Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
                    break;
                case "enter":
                    var (c, d) = (Find(words[1]), Find(words[2]));
                    // Each side receives the other's Collider2D, which is null when the other has
                    // none.
                    Engine.Send(c, "OnTriggerEnter2D", d.GetComponent<Collider2D>());
                    Engine.Send(d, "OnTriggerEnter2D", c.GetComponent<Collider2D>());
                    break;
                case "wait":
                    // Rounds seconds to frames and steps one fewer, because the Step after the
                    // switch is the last. "wait 1" gives 50 frames (49 here plus 1), and "wait
                    // 0.02" gives only the final one.
                    for (var frames = (int)MathF.Round(Number(rest) / Engine.step); frames > 1; frames--) Step();
                    break;
                case "paint":
                    // Takes four numbers: red, green, blue and alpha. Fewer words throw, and the
                    // error is printed.
                    var color = new Color(Number(words[1]), Number(words[2]), Number(words[3]), Number(words[4]));
                    var allow = true;
                    // Paints a one-pixel image, blank before and the given color after. "final"
                    // anywhere in the line sets the last argument, and allow starts true, so the
                    // printed value shows whether Paint cleared it.
                    Find("Paint").GetComponent<ColorWork>().Paint(ref allow, new Color[1], new[] { color }, words.Contains("final"));
                    Console.WriteLine("allow " + allow);
                    break;
                // Steps first so the listing shows the state after the frame, then returns so that
                // no second frame runs.
                case "show": Step(); Show(); return;
                default: Console.WriteLine("Unknown command: " + words[0]); return;
            }
        }
        catch (Exception e)
        {
            // A failed command prints why and skips the Step below, so it costs no frame.
            Console.WriteLine(e.Message);
            return;
        }
        // Every other command advances at least one frame, and three when a scene loads.
        Step();
    }

    /// <summary>
    /// Uses the invariant culture, so "0.5" parses the same under any machine locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>
    /// GameObject.Find skips inactive objects and their children, so commands cannot reach a hidden
    /// panel until something shows it.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("No active object named " + name);

    static void Show()
    {
        Console.WriteLine("scene " + Engine.scene);
        Engine.roots.ToList().ForEach(o => Show(o, ""));
        // Prints the four saved values the game uses; a key that was never set prints 0.
        Console.WriteLine(string.Join(" ", new[] { "unlockFlag", "CoinCollector", "Rated", "RemoveAds" }.Select(key => key + "=" + PlayerPrefs.GetInt(key))));
    }

    static void Show(GameObject o, string indent)
    {
        // An inactive object hides its whole subtree from the listing, whatever its children's own
        // flags say.
        if (!o.activeSelf) return;
        // Each entry is null unless its fact holds, and only the non-null ones are joined. The
        // position appears only when it is not (0, 0, 0).
        var seen = new[]
        {
            o.GetComponent<Text>()?.text,
            o.GetComponent<Image>()?.sprite?.name,
            o.GetComponent<AudioSource>()?.isPlaying == true ? "playing" : null,
            o.GetComponent<Rigidbody2D>() is Rigidbody2D body ? "velocity " + body.velocity : null,
            o.transform.position != default ? "at " + o.transform.position : null,
            o.GetComponent<Button>()?.interactable == false ? "not interactable" : null,
        };
        var visible = string.Join(", ", seen.Where(s => s != null));
        Console.WriteLine(indent + o.name + (visible == "" ? "" : ": " + visible));
        for (var i = 0; i < o.transform.childCount; i++) Show(o.transform.GetChild(i).gameObject, indent + "  ");
    }

    // Makes an object with its components under its parent (the scene's root when null).
    static GameObject Make(string name, GameObject parent, params Component[] components)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        // Components are attached in the given order after the Transform, which stays first.
        // GetComponent returns the first component of a type.
        foreach (var component in components) o.AddComponent(component);
        return o;
    }

    static GameObject Hidden(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    static Button Click(Action listener) => new Button { onClick = listener };

    static Sprite Art(string name) => new Sprite { name = name };

    static void Menu()
    {
        Make("AdMob", null, new GoogleMobileAdsDemoScript { banner_ID = "banner", inter_ID = "interstitial", rewarded_ID = "rewarded" });
        var menu = Music();
        Make("play", null, Click(menu.PlayGame));
        var main = new MainManager();
        var exit = new exitScreen();
        // rateUs is a hidden child of the MainManager object and holds the exit button.
        main.rateUs = Hidden(Make("rateUs", Make("MainManager", null, main)));
        Make("exit", main.rateUs, exit, Click(exit.GameQuit));
    }

    static MainMenu Music()
    {
        Make("musicobj", null, new AudioSource { isPlaying = true }, new MusicManager()); // plays on awake
        var menu = new MainMenu { PlaySprite = Art("PlaySprite"), PauseSprite = Art("PauseSprite") };
        Make("music", null, new Image(), menu, Click(menu.MusicController));
        return menu;
    }

    static void Modes()
    {
        var main = new MainManager { quitGame = true };
        Make("MainManager", null, main);
        var modes = new ModeSelection { catEasy = Art("catEasy"), catMedium = Art("catMedium"), catHard = Art("catHard"), catSelImage = Art("catSelImage") };
        var ui = Make("ModeSelection", null, modes);
        modes.ModePanel = Make("ModePanel", ui);
        Make("easy", modes.ModePanel, Click(modes.Easy));
        Make("medium", modes.ModePanel, Click(modes.Medium));
        Make("hard", modes.ModePanel, Click(modes.Hard));
        // The level argument is zero-based: it names the panel's button level1 to level3 and
        // becomes ModeID 0 to 2.
        modes.EasyModePanel = LevelPanel("EasyModePanel", ui, main, 0);
        modes.MediumModePanel = LevelPanel("MediumModePanel", ui, main, 1);
        modes.HardModePanel = LevelPanel("HardModePanel", ui, main, 2);
        modes.BackButtonObj = Hidden(Make("back", ui, Click(modes.BackButton)));
        modes.catImage = new Image { sprite = modes.catSelImage };
        Make("cat", ui, modes.catImage);
    }

    static GameObject LevelPanel(string name, GameObject parent, MainManager main, int level)
    {
        // Each panel starts hidden and holds one level button.
        var panel = Hidden(Make(name, parent));
        var button = Make("level" + (level + 1), panel);
        var mode = new ModeController
        {
            ModeID = level,
            ModeButton = new Button { interactable = false },
            anim = new Animator(),
            Lock = Hidden(Make("Lock", button)),
            LevelText = Make("LevelText", button, new Text { text = "" + (level + 1) }),
        };
        // A click runs LevelSelect first, then main.PlayGame. The button starts not interactable,
        // so clicks do nothing until something enables it.
        mode.ModeButton.onClick = () => { mode.LevelSelect(); main.PlayGame(); };
        // Added after construction because the listener captures mode. The components on the
        // object end up in the order Button, ModeController, Animator.
        button.AddComponent(mode.ModeButton);
        button.AddComponent(mode);
        button.AddComponent(mode.anim);
        return panel;
    }

    static void Game()
    {
        // Prefabs stays hidden, so neither Find nor the frame loop sees the templates beneath it.
        // Only copies made by Instantiate, which land at the root, take part.
        var prefabs = Hidden(Make("Prefabs", null));
        var main = new MainManager { quitGame = true };
        Make("MainManager", null, main);
        var menu = Music();
        var manager = new GameManager();
        var camera = Make("Main Camera", null, new Camera(), manager);
        camera.tag = "MainCamera";
        manager.nextLevelPanel = Hidden(Make("NextLevel", camera));
        // The home buttons call the menu script's PlayGame; replay and retry call
        // MainManager.PlayGame.
        Make("nextHome", manager.nextLevelPanel, Click(menu.PlayGame));
        Make("replay", manager.nextLevelPanel, Click(main.PlayGame));
        manager.gameOverPanel = Hidden(Make("GameOver", camera));
        Make("overHome", manager.gameOverPanel, Click(menu.PlayGame));
        Make("retry", manager.gameOverPanel, Click(main.PlayGame));
        Make("Particles", null, new ParticlesController { stone = Make("stoneParticles", prefabs), coin = Make("coinParticles", prefabs), sheild = Make("sheildParticles", prefabs) });
        // Builds three levels, level1 to level3, indexed 0 to 2 as levelInstantiate.levelId is.
        Make("levelInstantiate", null, new levelInstantiate { levels = Enumerable.Range(0, 3).Select(n => Level(n, prefabs)).ToArray() });
        Make("score", null, new Text(), new Score());
        Make("level", null, new Text(), new LevelNumber());
        var tap = new TapController();
        tap.tap = Make("tap", Make("TapController", null, tap));
        Make("ClickSound", null, new AudioSource(), new ClickSound());
        Make("tick", null, new AudioSource(), new AudioManager());
        var explosion = new Explosion();
        explosion.Fensalio = Hidden(Make("Fensalio", Make("Explosion", null, explosion)));
        var settings = new Settings();
        var settingsButton = Make("Settings", null, settings, Click(settings.GameSetting));
        settings.homeButton = Hidden(Make("home", settingsButton, Click(menu.PlayGame)));
        settings.refreshButton = Hidden(Make("refresh", settingsButton, Click(main.PlayGame)));
        Make("Paint", null, new ColorWork());
    }

    // Level n holds n + 1 coins and a brick that swings n + 1 units.
    static GameObject Level(int n, GameObject prefabs)
    {
        var level = Make("level" + (n + 1), prefabs);
        var balls = Make("balls", level);
        // Gives redball1, blueball1 and yellowball1, tagged Red, Blue and Yellow, each with speeds
        // of 300 up, 50 left and 100 right.
        foreach (var tag in new[] { "Red", "Blue", "Yellow" })
            Make(tag.ToLower() + "ball1", balls, new Rigidbody2D(), new Collider2D(), new JumpingController { UpSpeed = 300, LeftSpeed = 50, RightSpeed = 100 }).tag = tag;
        var coins = Make("coins", level);
        for (var i = 1; i <= n + 1; i++)
        {
            var sound = new AudioSource();
            // Each coin gets its own AudioSource, which is also set as that CoinController's
            // coinCollect.
            Make("coin" + i, coins, new Collider2D(), sound, new CoinController { coinCollect = sound });
        }
        level.AddComponent(new Balls { myBalls = balls });
        level.AddComponent(new CoinManager { myCoins = coins });
        Make("block", level, new Collider2D(), new Destroyer());
        var red = new SheildDestroyer();
        Make("redShield", level, new Collider2D(), red).tag = "Sheild";
        // The notice is a hidden child of the shield. Its Text is the same object assigned to
        // redFirst inside the call.
        red.RedFirstCanvas = Hidden(Make("redNotice", red.gameObject, red.redFirst = new Text { text = "red ball first" }));
        var blue = new BlueBallFirst();
        Make("blueShield", level, new Collider2D(), blue).tag = "Sheild";
        blue.RedFirstCanvas = Hidden(Make("blueNotice", blue.gameObject, blue.redFirst = new Text { text = "blue ball first" }));
        Make("pad", level, new Collider2D()).tag = "Jumping";
        // For level2 (n = 1), the brick gets Range 2 and PosX 2.
        Make("brick", level, new Collider2D(), new MovingBricks { Range = n + 1, PosX = 2 });
        Make("plank", level, new Collider2D()).tag = "Wood";
        Make("ground", level, new Collider2D(), new GameOver()).tag = "GameOver";
        return level;
    }
}
