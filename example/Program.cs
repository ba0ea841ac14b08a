// The example: with no Unity engine here, it does the engine's part and no more. It builds each scene's
// objects in code with the game's own components, calls Start when a scene loads and Update on each
// active object every frame, and plays one frame of 0.1 s for each line of standard input (README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Every object of the current scene, in the order Make created it; Send and Print walk it in
    /// that order, so the order of Make calls in a scene builder fixes when Start and Update reach
    /// each object and the order of printed lines.
    /// </summary>
    private static readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Last line printed for each object; Print writes an object only when its new state line
    /// differs, and Load clears it so every object of a new scene is printed once in full.
    /// </summary>
    private static readonly Dictionary<GameObject, string> printed = new Dictionary<GameObject, string>();
    /// <summary>
    /// Set by Application.quitting; stops the input loop, even partway through a repeated line.
    /// </summary>
    private static bool quit;

    /// <summary>
    /// Builders keyed by scene name; each wires the components' fields by hand after Load has
    /// cleared the previous scene's objects.
    /// </summary>
    private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
    {
        ["Main Menu"] = () =>
        {
            Make("Start").AddComponent<StartScript>();
            var quitButton = Make("Quit");
            quitButton.AddComponent<StopGame>();
            // The Quit object carries two components; SendMessage calls the named method on each
            // of them that has it.
            quitButton.AddComponent<QuitGame>();
        },
        ["Game"] = () =>
        {
            var panel = Make("Panel").AddComponent<Panel>();
            panel.Dialogue = Say(panel.gameObject, "Good morning, nurse.");
            panel.secondtext = "Walk to the bus stop.";
            panel.Arrow = Make("Arrow");
            Nurse("Nurse", panel.gameObject);
            Make("BusStop").AddComponent<BusCollider>();
            EscapeMenu();
        },
        ["BusScene"] = () =>
        {
            var panel = NewBusPanel("Take a seat.");
            var nurse = Nurse("Nurse", panel.gameObject);
            // Both seats share one nurse and one panel, so whichever seat is hit drives the same
            // sprites and text.
            foreach (var name in new[] { "leftseat", "rightseat" })
            {
                var seat = Make(name).AddComponent<PlayerSit>();
                seat.leftsit = nurse.SittingNurse;
                seat.rightsit = nurse.flippedSittingNurse;
                seat.nurse = nurse.Nursemoving;
                seat.Player = nurse.gameObject;
                seat.DialogueBox = panel.gameObject;
                seat.Dialogue = panel.Dialogue;
            }
        },
        ["BusMoving"] = () =>
        {
            var panel = NewBusPanel("Off to the mines.");
            var bus = Nurse("Bus", panel.gameObject);
            // Same character component as the nurse, flagged as a vehicle and started at x = -7.
            bus.IsVehicle = true;
            bus.transform.position = new Vector3(-7, 0, 0);
            var count = Make("Distance").AddComponent<DistanceCount>();
            count.distance = 10;
            count.Bus = bus.gameObject;
            count.Panel = panel.gameObject;
            count.Dialogue = panel.Dialogue;
            count.DistanceCounter = Say(count.gameObject, "");
            Make("Mine").AddComponent<loadminescene>();
        },
        ["BusTalking"] = () =>
        {
            var panel = NewBusPanel("We are here.");
            panel.BusArriveScene = true;
            panel.secondtext = "Mind the step.";
            Make("Bus").AddComponent<BusArrive>();
        },
        ["Mining"] = EscapeMenu,
    };

    /// <summary>
    /// Subscribed once per process; Play resets the flag because the tests call it many times in
    /// one process.
    /// </summary>
    static Program() => Application.quitting += () => quit = true;

    /// <summary>
    /// The first argument names the starting scene, otherwise the main menu.
    /// </summary>
    public static void Main(string[] args) => Play(args.Length > 0 ? args[0] : "Main Menu", Console.In, Console.Out);

    public static void Play(string scene, TextReader input, TextWriter output)
    {
        // Invariant culture makes "0.##" print a dot as decimal separator on any machine, so the
        // output text compares equal.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Ten frames make one second of timeSinceLevelLoad.
        Time.deltaTime = 0.1f;
        quit = false;
        // LoadScene only records the name; Load reads it back and builds the scene.
        SceneManager.LoadScene(scene);
        Load(output);
        for (var line = input.ReadLine(); line != null && !quit; line = input.ReadLine())
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
            var frames = 1;
            // A leading integer repeats the rest of the line: "20 right" holds right for 20
            // frames, "0 right" or a negative count plays none, and an empty line plays one frame
            // with no input.
            if (words.Count > 0 && int.TryParse(words[0], out var repeat))
            {
                frames = repeat;
                words.RemoveAt(0);
            }
            for (var frame = 0; frame < frames && !quit; frame++)
            {
                Frame(words);
                Print(output);
                // A scene change asked for during a frame is built only after that frame's Update
                // and Print; the new name is kept so only a further change reloads.
                if (SceneManager.GetActiveScene().name != scene)
                {
                    scene = SceneManager.GetActiveScene().name;
                    Load(output);
                }
            }
        }
        if (quit)
            output.WriteLine("quit");
    }

    private static void Frame(List<string> words)
    {
        // Keys and axes last one frame; a key held across frames must appear on each line or come
        // with a repeat count.
        Input.keysDown.Clear();
        Input.axes.Clear();
        for (var i = 0; i < words.Count; i++)
        {
            switch (words[i])
            {
                // Later words win: "left right" leaves Horizontal at 1.
                case "left": Input.axes["Horizontal"] = -1; break;
                case "right": Input.axes["Horizontal"] = 1; break;
                case "down": Input.axes["Vertical"] = -1; break;
                case "up": Input.axes["Vertical"] = 1; break;
                case "hit":
                    // Takes the following word as the object name; at the end of the line it is
                    // null and no object matches.
                    var name = words.ElementAtOrDefault(++i);
                    Send(o => o.name == name, "OnCollisionEnter2D", new Collision2D());
                    break;
                // The next word is sent as a method name to every active object; components
                // without such a method are skipped.
                case "click": Send(o => true, words.ElementAtOrDefault(++i)); break;
                default: Input.keysDown.Add(words[i]); break;
            }
        }
        // The clock advances before Update, so the first frame after a load already sees 0.1 s.
        Time.timeSinceLevelLoad += Time.deltaTime;
        Send(o => true, "Update");
    }

    private static void Load(TextWriter output)
    {
        objects.Clear();
        printed.Clear();
        Time.timeSinceLevelLoad = 0;
        var name = SceneManager.GetActiveScene().name;
        // An unknown scene name throws KeyNotFoundException here.
        scenes[name]();
        // Start reaches objects only after the whole scene is built, so any wired field is already
        // set.
        Send(o => true, "Start");
        output.WriteLine("scene " + name);
        Print(output);
    }

    /// <summary>Sends the message to each object that is active when its turn comes.</summary>
    private static void Send(Func<GameObject, bool> which, string methodName, object value = null)
    {
        foreach (var o in objects.Where(o => o.activeSelf && which(o)))
            o.SendMessage(methodName, value);
    }

    /// <summary>Prints the state of each object that changed since it was last printed.</summary>
    private static void Print(TextWriter output)
    {
        foreach (var o in objects)
        {
            var p = o.transform.position;
            var text = o.GetComponent<Text>();
            var controller = o.GetComponent<Animator>()?.runtimeAnimatorController;
            // Example: "Nurse shown (3, -1)"; positions keep at most two decimals, text is quoted
            // with newlines written as \n so each state stays on one line, and an animator adds
            // its controller's name.
            var state = $"{o.name} {(o.activeSelf ? "shown" : "hidden")} ({p.x:0.##}, {p.y:0.##})"
                + (text == null ? "" : $" \"{text.text.Replace("\n", "\\n")}\"")
                + (controller == null ? "" : " " + controller.name);
            // Writes and remembers in one step; an unchanged object prints nothing.
            if (printed.GetValueOrDefault(o) != state)
                output.WriteLine(printed[o] = state);
        }
    }

    private static GameObject Make(string name)
    {
        var o = new GameObject(name);
        // Only objects made here receive messages and get printed.
        objects.Add(o);
        return o;
    }

    private static Text Say(GameObject o, string text)
    {
        var component = o.AddComponent<Text>();
        component.text = text;
        return component;
    }

    private static CharacterControl Nurse(string name, GameObject dialogueBox)
    {
        var nurse = Make(name).AddComponent<CharacterControl>();
        nurse.DialogueBox = dialogueBox;
        nurse.Nursemoving = Make("Walking");
        // Walking starts hidden; Sitting and SittingFlipped start shown.
        nurse.Nursemoving.SetActive(false);
        nurse.SittingNurse = Make("Sitting");
        nurse.flippedSittingNurse = Make("SittingFlipped");
        return nurse;
    }

    private static BusPanel NewBusPanel(string text)
    {
        // Every bus scene's panel is named BusPanel with its own Arrow, so printed lines look
        // alike across scenes.
        var panel = Make("BusPanel").AddComponent<BusPanel>();
        panel.Dialogue = Say(panel.gameObject, text);
        panel.Arrow = Make("Arrow");
        return panel;
    }

    private static void EscapeMenu()
    {
        var menu = Make("Menu").AddComponent<Menu>();
        menu.gameObject.AddComponent<MenuLoad>();
        menu.LevelTimerText = Say(menu.gameObject, "");
        menu.Panel = Make("MenuPanel");
        // Print reports this Animator's controller name, which lets the trace follow PanelOpen and
        // PanelClose swaps.
        menu.Panel.AddComponent<Animator>();
        menu.PanelClose = new RuntimeAnimatorController { name = "PanelClose" };
        menu.PanelOpen = new RuntimeAnimatorController { name = "PanelOpen" };
    }
}
