// The engine's part, played by a short program: it builds the main menu and a banger career race
// from the game's own classes on the engine stand-in (stubs/), runs their frames, and prints each
// text that the screen shows as it changes.
// Usage: dotnet run --project example -- [players 1|2] [mobile|tablet] [circuit id] [win|lose]
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Names of the PlayerPrefs counts printed after a career race; entry i belongs to circuit i +
    /// 5, so circuit 5 reads European and circuit 10 reads National.
    /// </summary>
    static readonly string[] titles = { "European", "British", "Uk", "Fig8", "World", "National" };
    /// <summary>
    /// One AI car is built per name, in this order, and the position order is handed them by index;
    /// the tenth, player 2 AI, becomes its player2, while the switched-off human car becomes
    /// player2real.
    /// </summary>
    static readonly string[] drivers = { "Bailey", "Tyler", "Jack", "McIvor", "Trendell", "Robbo", "Dick", "Madcow", "Bungal", "player 2 AI" };
    /// <summary>
    /// Each text registered by Show, with what it showed at the last check; Frames prints a text
    /// only when it differs from this, and a hidden text is recorded as empty.
    /// </summary>
    static readonly Dictionary<Behaviour, string> shown = new Dictionary<Behaviour, string>();

    /// <summary>
    /// Missing arguments give one player, tablet, circuit 5 and a win, so "-- 2 mobile 7" runs a
    /// two-player menu, which never sends a scheme, then a won race on circuit 7; a circuit that is
    /// not a number makes int.Parse throw.
    /// </summary>
    static void Main(string[] args)
    {
        string players = args.Length > 0 ? args[0] : "1";
        string scheme = args.Length > 1 ? args[1] : "tablet";
        int circuit = args.Length > 2 ? int.Parse(args[2]) : 5;
        // No fourth argument, or any word but lose, gives a win.
        bool win = args.Length < 4 || args[3] != "lose";
        MainMenu(players, scheme);
        CareerRace(circuit, win);
    }

    /// <summary>
    /// NoOfPlayers and Controls sit on the same canvas and are handed the same question text, track
    /// pictures and buttons, so a message sent to the canvas reaches both scripts, and each sees
    /// what the other changes.
    /// </summary>
    static void MainMenu(string players, string scheme)
    {
        Console.WriteLine("Main menu");
        var canvas = new GameObject("main menu");
        Text question = Show<Text>("menu text", canvas);
        // Five separate picture objects, named track 1 to track 5, in the order the two scripts
        // get them.
        var tracks = Enumerable.Range(1, 5).Select(i => Part<GUITexture>("track " + i)).ToArray();
        var careerMode = Part<GUITexture>("career mode");
        var careerButton = new GameObject("career mode button");
        var menuButtons = new GameObject("menu buttons");
        var online = new GameObject("online logos");
        var mobileButton = new GameObject("mobile button");
        var tabletButton = new GameObject("tablet button");

        var noOfPlayers = canvas.AddComponent<NoOfPlayers>();
        noOfPlayers.mainmenutext = question;
        noOfPlayers.leaguetext = Show<Text>("league text", canvas);
        noOfPlayers.careermode = careerMode;
        noOfPlayers.track1 = tracks[0];
        noOfPlayers.track2 = tracks[1];
        noOfPlayers.track3 = tracks[2];
        noOfPlayers.track4 = tracks[3];
        noOfPlayers.track5 = tracks[4];
        noOfPlayers.bangerlogo = Part<GUITexture>("banger logo");
        noOfPlayers.careermodebutton = careerButton;
        noOfPlayers.menubuttons = menuButtons;
        noOfPlayers.online = online;
        noOfPlayers.mobilebutton = mobileButton;
        noOfPlayers.tabletbutton = tabletButton;

        var controls = canvas.AddComponent<Controls>();
        controls.mainmenutext = question;
        controls.mainmenutext1 = Show<Text>("menu hint", canvas);
        controls.careermodebutton = careerButton;
        controls.onlinelogos = online;
        controls.mobilebutton = mobileButton;
        controls.tabletbutton = tabletButton;
        controls.mainmenu = menuButtons;
        controls.track1 = tracks[0];
        controls.track2 = tracks[1];
        controls.track3 = tracks[2];
        controls.track4 = tracks[3];
        controls.track5 = tracks[4];
        controls.careermode = careerMode;

        // This first run lets Awake and Start run before any press, so the menu's opening text is
        // printed first.
        Frames(1);
        Console.WriteLine("  (presses " + players + " player" + (players == "1" ? ")" : "s)"));
        // Any players value other than 1 sends player2.
        canvas.SendMessage(players == "1" ? "player1" : "player2");
        Frames(1);
        // Only the one-player path presses a control scheme; any scheme but mobile is sent as
        // tablet.
        if (players == "1")
        {
            Console.WriteLine("  (presses " + scheme + ")");
            canvas.SendMessage(scheme == "mobile" ? "mobile" : "tablet");
            Frames(1);
        }
    }

    static void CareerRace(int circuit, bool win)
    {
        // Reset drops every menu object and sets the time and the loaded level back, so the Frames
        // calls below are not cut short by a level the menu loaded.
        SceneRunner.Reset();
        Console.WriteLine("Career race on circuit " + circuit);
        var canvas = new GameObject("canvas");
        var advert = new GameObject("advert");
        advert.SetActive(false);
        var fireworks = new GameObject("fireworks");
        fireworks.SetActive(false);
        var cheer = new GameObject("cheer");
        cheer.SetActive(false);
        var cars = new GameObject("cars");

        GameObject player = Car("player", "player1", cars, new Vector3(0, 0, 0));
        // Only the first human car gets the lap text; the second gets a PlayerCarBanger with none.
        player.AddComponent<PlayerCarBanger>().p1lap = Show<Text>("lap", canvas);
        // One player: the second human car stays in the scene, switched off.
        GameObject player2 = Car("player 2", "player2", cars, new Vector3(4, 0, 0));
        player2.AddComponent<PlayerCarBanger>();
        player2.SetActive(false);
        Transform[] route = Enumerable.Range(0, 4).Select(i => Part<Transform>("waypoint " + i)).ToArray();
        for (int i = 0; i < route.Length; i++)
        {
            // The four waypoints form a 200 by 400 rectangle: 0 at (0,0,300), 1 at (200,0,300), 2
            // at (200,0,-100) and 3 at (0,0,-100).
            route[i].position = new Vector3(i == 1 || i == 2 ? 200 : 0, 0, i < 2 ? 300 : -100);
        }
        // Cars are gridded in pairs behind the player: i % 2 picks x 0 or 4, and i / 2 + 1 rows of
        // 6 back, so Bailey starts at (0,0,-6), Tyler at (4,0,-6) and player 2 AI at (4,0,-30).
        GameObject[] ai = drivers.Select((name, i) => AiBanger(name, cars, route, cheer, new Vector3(4 * (i % 2), 0, -6 * (i / 2 + 1)))).ToArray();

        var sector = new GameObject("sector");
        // The collider lets the sector be the second party of the Trigger calls below.
        sector.AddComponent<Collider>();
        var order = sector.AddComponent<PositionOrderCBangers1player>();
        order.p1position = Show<Text>("position", canvas);
        order.Bailey = ai[0];
        order.Tyler = ai[1];
        order.Jack = ai[2];
        order.McIvor = ai[3];
        order.Trendell = ai[4];
        order.Robbo = ai[5];
        order.Dick = ai[6];
        order.Madcow = ai[7];
        order.Bungal = ai[8];
        order.player2 = ai[9];
        order.player1 = player;
        order.player2real = player2;

        var race = new GameObject("race").AddComponent<CircuitIdProgression>();
        race.endofracetext = Show<Text>("message", canvas);
        race.adverttimeleft = Show<GUIText>("advert", advert);
        race.circuitid = circuit;
        race.CarCollection = cars;
        race.playercar = player;
        race.positions = sector;
        race.canvas = canvas;
        race.fireworks = fireworks;
        race.fakegui = new GameObject("fake gui");
        race.advert = advert;

        var gates = new Dictionary<string, GameObject>();
        // Ten gates, tagged 1 to 9 and lapadd, matching the ten names that Gate returns.
        foreach (string tag in Enumerable.Range(1, 9).Select(i => i.ToString()).Append("lapadd"))
        {
            gates[tag] = new GameObject("checkpoint " + tag) { tag = tag };
            gates[tag].AddComponent<Collider>();
        }

        // On the grid: the start message, while the player tries the steering.
        Frames(1);
        // A pressed key counts as down only in the first frame after the press, and the release is
        // seen in the first frame of the next run.
        SceneRunner.PressKey("right");
        Frames(1);
        SceneRunner.ReleaseKey("right");
        Frames(4);
        // Eleven laps of nine checkpoints and the lap line, then checkpoints 1 to 3: distance 102.
        // The AI cars pass each one just behind the player; to lose, Bailey stays just ahead.
        for (int pass = 0; pass < 113; pass++)
        {
            SceneRunner.Trigger("OnTriggerEnter", player, gates[Gate(pass)]);
            for (int car = 0; car < ai.Length; car++)
            {
                // When winning, every AI car takes the gate one behind the player; when losing,
                // car 0 (Bailey) takes the gate one ahead, so at pass 0 Bailey gets gate 2 while
                // the rest wait.
                int aiPass = win || car > 0 ? pass - 1 : pass + 1;
                // At pass 0 the cars one behind have no gate yet.
                if (aiPass >= 0)
                {
                    SceneRunner.Trigger("OnTriggerEnter", ai[car], gates[Gate(aiPass)]);
                }
            }
            Frames(0.02f);
            // Gate 1 comes at every tenth pass (0, 10, ... 110), so the player meets the sector
            // twelve times, each just after that pass's gate triggers.
            if (Gate(pass) == "1")
            {
                SceneRunner.Trigger("OnTriggerEnter", player, sector);
            }
            Frames(0.3f);
        }
        // A long run that Frames stops early once the race loads a level.
        Frames(120);
        Console.WriteLine("level loaded: " + Application.loadedLevelName);
        // Only circuits 5 to 10 have a title count to print.
        if (circuit >= 5 && circuit <= 10)
        {
            Console.WriteLine(titles[circuit - 5] + " titles " + PlayerPrefs.GetInt(titles[circuit - 5], 0));
        }
    }

    static string Gate(int pass)
    {
        // pass % 10 from 0 to 8 gives gates 1 to 9 and 9 gives lapadd, so pass 19 is lapadd and
        // pass 20 is gate 1 again.
        return pass % 10 == 9 ? "lapadd" : (pass % 10 + 1).ToString();
    }

    static GameObject Car(string name, string tag, GameObject cars, Vector3 start)
    {
        // The tag is set on the object, which is what a collider's tag reads.
        var car = new GameObject(name) { tag = tag };
        car.transform.parent = cars.transform;
        car.transform.position = start;
        car.AddComponent<Rigidbody>();
        // Trigger hands this collider to the other party, so each car needs one.
        car.AddComponent<Collider>();
        return car;
    }

    static GameObject AiBanger(string name, GameObject cars, Transform[] route, GameObject cheer, Vector3 start)
    {
        GameObject car = Car(name, "car", cars, start);
        car.AddComponent<AudioSource>();
        var tracker = car.AddComponent<WaypointProgressTrackerBanger>();
        tracker.route = route;
        // The target is its own object, and tracker and driver share that one Transform, so the
        // waypoint the tracker picks is the point the driver heads for.
        tracker.target = Part<Transform>(name + " target");
        var driver = car.AddComponent<AIcarBanger>();
        driver.target = tracker.target;
        driver.cheer = cheer;
        car.AddComponent<RespawnaidragforceBanger>();
        return car;
    }

    static T Part<T>(string name) where T : Component, new()
    {
        var part = new GameObject(name);
        // Every new object already has a Transform, so Part<Transform> returns that one instead of
        // adding a second.
        return part.GetComponent<T>() ?? part.AddComponent<T>();
    }

    /// <summary>A text on the screen, under parent, whose changes are printed.</summary>
    static T Show<T>(string name, GameObject parent) where T : Behaviour, new()
    {
        T text = Part<T>(name);
        text.transform.parent = parent.transform;
        // Starting from empty means the first non-empty text is printed.
        shown[text] = "";
        return text;
    }

    /// <summary>Runs the frames of that many seconds, or until a level is loaded, printing each
    /// text that the screen shows when it changes.</summary>
    static void Frames(float seconds)
    {
        // Round(seconds / Time.fixedDeltaTime) frames are run, one fixed step each; the loop ends
        // at once while a level is loaded.
        for (int frame = (int)Math.Round(seconds / Time.fixedDeltaTime); frame > 0 && Application.loadedLevelName == null; frame--)
        {
            SceneRunner.Frame();
            // The keys are copied so the dictionary can be written inside the loop.
            foreach (Behaviour part in shown.Keys.ToList())
            {
                // A switched-off text, or one under an inactive object, reads as empty; Show is
                // used here only with Text and GUIText, read through as or through the cast.
                string text = part.enabled && part.gameObject.activeInHierarchy ? (part as Text)?.text ?? ((GUIText)part).text : "";
                if (text != shown[part])
                {
                    shown[part] = text;
                    // Each line gives the game time, padded to seven characters with two decimals,
                    // the object's name and the trimmed text.
                    Console.WriteLine($"{Time.time,7:f2}s  {part.gameObject.name}: {text.Trim()}");
                }
            }
        }
    }
}
