// The example: it does the engine's part for the game's scripts. It builds the scene's objects as
// the Inspector would, runs the frames and turns typed lines into touches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using UnityStandardAssets._2D;

public class Scene
{
    /// <summary>
    /// Every object Build makes is kept here by name. Adding a second object under an existing name
    /// replaces the entry. Looking up an unknown name throws KeyNotFoundException, and Main reports
    /// that as "cannot do".
    /// </summary>
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    public GameObject player;
    /// <summary>
    /// This collider is passed as the argument of every trigger message that Enter, Leave and Wait
    /// send.
    /// </summary>
    private Collider2D playerCollider;
    /// <summary>
    /// Enter adds to this list and Leave removes from it. A name entered twice without leaving is
    /// listed twice, so it gets two stay messages per frame, and one Leave removes only one of
    /// them.
    /// </summary>
    private readonly List<GameObject> touching = new List<GameObject>();
    /// <summary>
    /// Holds the last description printed for each object name, so that Status prints only objects
    /// whose description has changed.
    /// </summary>
    private readonly Dictionary<string, string> shown = new Dictionary<string, string>();

    /// <summary>
    /// Maps a tile name to its letter on the map. Tiles not listed here, such as the cave entrance
    /// tiles, print as '?'.
    /// </summary>
    private static readonly Dictionary<string, char> Letters = new Dictionary<string, char>
    {
        ["GrassBlock"] = 'g', ["DirtBlock"] = 'd', ["StoneBlock"] = 's', ["CopperBlock"] = 'c',
        ["IronBlock"] = 'i', ["GoldBlock"] = 'o', ["DiamondBlock"] = 'a', ["EmeraldBlock"] = 'e',
        ["StoneBlockBackground"] = 'b', ["StoneBrickBlock"] = 'k',
    };

    /// <summary>
    /// Returns the first component of type T on the named object, which is null for a class type
    /// the object lacks.
    /// </summary>
    public T Get<T>(string name) => objects[name].GetComponent<T>();

    /// <summary>
    /// Creates the object and registers it under its name. The GameObject constructor also adds it
    /// to the engine's object list.
    /// </summary>
    private GameObject Add(string name) => objects[name] = new GameObject(name);

    private T Add<T>(string name) where T : Component, new() => Add(name).AddComponent<T>();

    /// <summary>Builds the scene as the Inspector sets it up; Load then starts it.</summary>
    public static Scene Build()
    {
        // This must run first. It empties the engine's lists, so only the objects created below
        // take part in frames, even when Build is called again.
        Engine.NewScene();
        var scene = new Scene();
        Tile Tile(string name) => new Tile { name = name };
        Text Text(string name) => scene.Add<Text>(name);
        // The ground tilemap is shared by the character, generation, mining and caves, so cells
        // dug by one are seen by all of them.
        var ground = scene.Add<Tilemap>("GroundTilemap");
        var brick = Tile("StoneBrickBlock");

        // The player starts at (0.5, -2.5). The stub character treats row floor(-2.5)+1 = -2 as
        // the cell under its feet.
        var player = scene.player = scene.Add("Player");
        player.tag = "player";
        player.transform.position = new Vector3(0.5f, -2.5f, 0);
        scene.playerCollider = player.AddComponent<Collider2D>();
        player.AddComponent<Animator>();
        player.AddComponent<PlatformerCharacter2D>().groundTilemap = ground;
        var mining = player.AddComponent<MiningBlocks>();

        var gameManager = scene.Add("GameManager");
        // Engine runs Awake, Start and Update in the order behaviours were added. So the player's
        // character and MiningBlocks run before ProceduralGeneration, ButtonsUI and GameManager,
        // in that order.
        var generation = gameManager.AddComponent<ProceduralGeneration>();
        gameManager.AddComponent<ButtonsUI>();
        gameManager.AddComponent<GameManager>();
        generation.player = player;
        generation.groundTilemap = ground;
        generation.backgroundTilemap = scene.Add<Tilemap>("BackgroundTilemap");
        generation.caveTilemap = scene.Add<Tilemap>("CaveTilemap");
        generation.grass = Tile("GrassBlock");
        generation.dirt = Tile("DirtBlock");
        generation.stone = Tile("StoneBlock");
        generation.copper = Tile("CopperBlock");
        generation.iron = Tile("IronBlock");
        generation.gold = Tile("GoldBlock");
        generation.diamond = Tile("DiamondBlock");
        generation.emerald = Tile("EmeraldBlock");
        generation.caveEntranceTop = Tile("CaveEntranceTop");
        generation.caveEntranceBottom = Tile("CaveEntranceBottom");
        generation.stoneBackground = Tile("StoneBlockBackground");
        generation.stoneBrick = brick;

        var canvas = scene.Add("Canvas");
        var inventory = canvas.AddComponent<InventoryUI>();
        inventory.money = 150;
        inventory.maxBackpackCapacity = 100;

        var audioManager = scene.Add("AudioManager");
        // Each name gets its own AudioSource on the AudioManager object, in this order, with a
        // clip of that name. AudioManager.Play finds sources by that name, and Status lists the
        // playing ones by it.
        audioManager.AddComponent<AudioManager>().sounds = new[] { "", "", "WalkingSound", "MiningSound", "", "MiningOres" }
            .Select(clip => { var source = audioManager.AddComponent<AudioSource>(); source.clip = new AudioClip { name = clip }; return source; })
            .ToArray();
        var upgradeShop = scene.Add("UpgradeShop");
        upgradeShop.AddComponent<UpgradeShopInteraction>();

        mining.canvas = canvas;
        // Each button is created with a MiningButton component, but only its GameObject is handed
        // to MiningBlocks.
        mining.mineDownButton = scene.Add<MiningButton>("MineDownButton").gameObject;
        mining.mineLeftButton = scene.Add<MiningButton>("MineLeftButton").gameObject;
        mining.mineRightButton = scene.Add<MiningButton>("MineRightButton").gameObject;
        mining.audioManagerObject = audioManager;
        mining.gameManagerObject = gameManager;
        mining.upgradeShop = upgradeShop;
        mining.groundTileMap = ground;
        mining.effectsTileMap = scene.Add<Tilemap>("EffectsTilemap");
        mining.alphaTile = Tile("AlphaTile");
        // Twelve bare GameObjects with no components.
        mining.particleEffects = Enumerable.Range(0, 12).Select(i => new GameObject("ParticleEffect" + i)).ToArray();
        mining.message = Text("MiningMessage");
        mining.backpackFullMessage = Text("BackpackFullMessage");

        var moveLeft = scene.Add<MoveLeftTouchButton>("MoveLeftButton");
        moveLeft.player = player;
        moveLeft.audioManagerObject = audioManager;
        var moveRight = scene.Add<MoveRightTouchButton>("MoveRightButton");
        moveRight.player = player;
        moveRight.audioManagerObject = audioManager;

        var pause = scene.Add<PauseMenu>("PauseMenu");
        // The pause panels are plain GameObjects, so Describe reports only whether each one is
        // shown or hidden.
        pause.pauseMenu = scene.Add("PausePanel");
        pause.statsMenu = scene.Add("StatsMenu");
        pause.optionsMenu = scene.Add("OptionsPanel");
        pause.helpMenu = scene.Add("HelpMenu");
        pause.everythingExceptPause = scene.Add("EverythingExceptPause");

        var options = scene.Add<OptionsMenu>("OptionsMenu");
        options.inGame = true;
        options.audioManagerObject = audioManager;
        options.masterVolumeSlider = scene.Add<Slider>("MasterVolume");
        options.musicVolumeSlider = scene.Add<Slider>("MusicVolume");
        options.sfxVolumeSlider = scene.Add<Slider>("SFXVolume");

        var gateMessage = Text("GateMessage");
        var emeraldMessage = Text("EmeraldMessage");
        var emeraldIcon = scene.Add("EmeraldIcon");
        // The left gates L1 and L2 get levels 0 and 1 without emeralds. The right gates R1 and R2
        // get the same levels with buyWithEmeralds set. All four share one message text, one
        // emerald message and one icon.
        foreach (var (name, level, emeralds) in new[] { ("GateL1", 0, false), ("GateL2", 1, false), ("GateR1", 0, true), ("GateR2", 1, true) })
        {
            var gate = scene.Add<ChainGateInteraction>(name);
            gate.canvas = canvas;
            gate.gameManager = gameManager;
            gate.gateLevel = level;
            gate.buyWithEmeralds = emeralds;
            gate.message = gateMessage;
            gate.emeraldMessage = emeraldMessage;
            gate.emeraldIcon = emeraldIcon;
        }

        // The cave floors are painted in the scene: one brick under the feet of each exit point.
        var caves = scene.Add<CaveInteraction>("Caves");
        caves.player = player;
        caves.gameManager = gameManager;
        caves.groundTilemap = ground;
        caves.caveMessage = Text("CaveMessage");
        // The strips are the centre ("") and L1, L2, R1, R2, each at its own x. Each strip gets
        // three cave exits at fixed y values.
        foreach (var (strip, x) in new[] { ("", 0.5f), ("L1", -26.5f), ("L2", -53.5f), ("R1", 27.5f), ("R2", 54.5f) })
        {
            foreach (var (cave, y) in new[] { ("iron", -266f), ("gold", -291f), ("diamond", -240f) })
            {
                // The field name is built from the cave and strip names. For example, ("gold",
                // -291) on strip R2 sets goldCaveExitR2 to (54.5, -291, 0), while the centre strip
                // sets plain ironCaveExit and so on.
                typeof(CaveInteraction).GetField(cave + "CaveExit" + strip).SetValue(caves, new Vector3(x, y, 0));
                // The brick goes at row (int)y + 1, which is the feet row the stub character
                // checks. For example, y -291 with x 54.5 puts a brick at cell (54, -290), so the
                // player lands on it instead of falling.
                ground.SetTile(new Vector3Int((int)Mathf.Floor(x), (int)y + 1, 0), brick);
            }
        }

        var sidebar = scene.Add<RaiseSidebarInteraction>("RaiseSidebar");
        sidebar.gameManagerObject = gameManager;
        sidebar.canvas = canvas;
        sidebar.raiseAmount = Text("RaiseAmount");
        // There are twelve deposit buttons and six material images, each a separate object named
        // with its index.
        sidebar.depositButtons = Enumerable.Range(0, 12).Select(i => scene.Add<Button>("DepositButton" + i)).ToArray();
        sidebar.materialImage = Enumerable.Range(0, 6).Select(i => scene.Add<Image>("MaterialImage" + i)).ToArray();
        sidebar.dirtDepositCounter = Text("DirtCounter");
        sidebar.stoneDepositCounter = Text("StoneCounter");
        sidebar.copperDepositCounter = Text("CopperCounter");
        sidebar.ironDepositCounter = Text("IronCounter");
        sidebar.goldDepositCounter = Text("GoldCounter");
        sidebar.diamondDepositCounter = Text("DiamondCounter");
        sidebar.soldOutSign = new Sprite { name = "SoldOutSign" };
        sidebar.cantDeposit = new Color(0.5f, 0.5f, 0.5f);
        sidebar.canDeposit = new Color(0f, 1f, 0f);
        return scene;
    }

    /// <summary>Awake and Start, then the first 0.5 s, by which the world is generated.</summary>
    public void Load()
    {
        // Runs Awake, then Start, on every behaviour added during Build.
        Engine.Load();
        // 0.5 s is 25 frames of 0.02 s.
        Wait(0.5f);
    }

    /// <summary>Runs the frames; each one, the triggers that the player is in get OnTriggerStay2D.</summary>
    public void Wait(float seconds)
    {
        // The frame count is round(seconds / 0.02): 0.02 gives 1 frame and 0.1 gives 5.
        // Time.timeScale changes only how far each frame advances time, so frames still run while
        // the scale is 0.
        for (int frame = 0; frame < Math.Round(seconds / Engine.FrameSeconds); frame++)
        {
            // Stay messages go out before Engine.Frame, so that frame's Update calls already see
            // what the trigger handlers set.
            foreach (var trigger in touching)
            {
                trigger.SendMessage("OnTriggerStay2D", playerCollider);
            }
            Engine.Frame();
        }
    }

    public void Enter(string name)
    {
        // The object joins touching before its enter message, so stay messages follow from the
        // next Wait on.
        touching.Add(objects[name]);
        objects[name].SendMessage("OnTriggerEnter2D", playerCollider);
    }

    public void Leave(string name)
    {
        touching.Remove(objects[name]);
        objects[name].SendMessage("OnTriggerExit2D", playerCollider);
    }

    /// <summary>Carries out one typed line.</summary>
    public void Do(string line)
    {
        // Splitting drops repeated spaces. Main skips blank lines, so words[0] always exists.
        // Number parses with the invariant culture, so "0.5" reads the same in any locale.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        switch (words[0])
        {
            case "wait": Wait(Number(1)); break;
            case "enter": Enter(words[1]); break;
            case "leave": Leave(words[1]); break;
            // Sets the position directly. The character's next Update then lands or falls from
            // there.
            case "move": player.transform.position = new Vector3(Number(1), Number(2), 0); break;
            case "map": Console.Write(Map()); break;
            case "show": objects[words[1]].SetActive(true); break;
            case "hide": objects[words[1]].SetActive(false); break;
            // For example, "set Canvas money 500" finds InventoryUI.money and stores 500 converted
            // to int. Components that have no member of that name get a null type, so nothing is
            // set on them, and the value is not parsed.
            case "set":
                foreach (var component in objects[words[1]].GetComponents<Component>())
                {
                    var field = component.GetType().GetField(words[2]);
                    var property = component.GetType().GetProperty(words[2]);
                    var type = field?.FieldType ?? property?.PropertyType;
                    var value = type == null ? null : Convert.ChangeType(words[3], type, CultureInfo.InvariantCulture);
                    field?.SetValue(component, value);
                    property?.SetValue(component, value);
                }
                break;
            default:
                // Any other line is "object method [int]". Without a number the message carries no
                // argument, so Engine.Call picks a method with no parameters. With a number it
                // picks one with a single parameter.
                objects[words[0]].SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
                break;
        }
    }

    /// <summary>The ground cells around the player, a letter per tile, '.' for none, '@' for the player;
    /// on a cave mouth the letter in capitals, 'O' once it is dug out.</summary>
    public string Map()
    {
        var ground = Get<Tilemap>("GroundTilemap");
        var cave = Get<Tilemap>("CaveTilemap");
        // The '@' row is floor(y)+2, the row the stub character checks as its body when walking,
        // one above its feet row. The map runs 12 rows from py+5 down to py-6, top first, and 21
        // columns from px-10 to px+10.
        int px = (int)Mathf.Floor(player.transform.position.x), py = (int)Mathf.Floor(player.transform.position.y) + 2;
        var map = "";
        for (int y = py + 5; y >= py - 6; y--)
        {
            for (int x = px - 10; x <= px + 10; x++)
            {
                var cell = new Vector3Int(x, y, 0);
                var tile = ground.GetTile(cell);
                var letter = tile == null ? '.' : Letters.GetValueOrDefault(tile.name, '?');
                // '@' wins over everything else. Where the cave tilemap has no tile, the ground
                // letter shows. Where it has one, an empty ground cell shows 'O' (dug out) and a
                // filled one shows its letter in capitals.
                map += x == px && y == py ? '@' : cave.GetTile(cell) == null ? letter : tile == null ? 'O' : char.ToUpper(letter);
            }
            map += "\n";
        }
        return map;
    }

    /// <summary>What a player sees on an object: shown or hidden, its text, slider value, sprite and
    /// button colour.</summary>
    private static string Describe(GameObject gameObject)
    {
        // Parts always start with shown or hidden, then text, slider value, sprite and button
        // colour, in that order, for whichever components exist.
        var parts = new List<string> { gameObject.activeSelf ? "shown" : "hidden" };
        if (gameObject.GetComponent<Text>() is Text text)
        {
            parts.Add($"text \"{text.text}\"");
        }
        if (gameObject.GetComponent<Slider>() is Slider slider)
        {
            parts.Add(FormattableString.Invariant($"value {slider.value:0.##}"));
        }
        if (gameObject.GetComponent<Image>() is Image image)
        {
            parts.Add("sprite " + (image.sprite?.name ?? "none"));
        }
        if (gameObject.GetComponent<Button>() is Button button)
        {
            var colour = button.colors.normalColor;
            parts.Add(FormattableString.Invariant($"colour ({colour.r:0.##}, {colour.g:0.##}, {colour.b:0.##})"));
        }
        return string.Join(", ", parts);
    }

    /// <summary>What changed on each object since the last call, then the status line.</summary>
    public string Status()
    {
        var lines = "";
        foreach (var (name, gameObject) in objects)
        {
            var description = Describe(gameObject);
            // On the first call every lookup gives null, which differs from every description, so
            // the first Status lists all objects.
            if (shown.GetValueOrDefault(name) != description)
            {
                shown[name] = description;
                lines += name + ": " + description + "\n";
            }
        }
        var inventory = Get<InventoryUI>("Canvas");
        // Only non-empty slots are listed, as index:count. For example, 3 of block 2 prints "2:3".
        var materials = string.Join(" ", Enumerable.Range(0, 12).Where(i => inventory.materialCount[i] != 0).Select(i => i + ":" + inventory.materialCount[i]));
        var position = player.transform.position;
        var facing = Get<PlatformerCharacter2D>("Player").m_FacingRight ? "right" : "left";
        // Lists the clip names of sources whose playing flag is set, in the order of the sounds
        // array.
        var sounds = string.Join(" ", Get<AudioManager>("AudioManager").sounds.Where(source => source.isPlaying).Select(source => source.clip.name));
        return lines + FormattableString.Invariant($"position ({position.x:0.##}, {position.y:0.##}) facing {facing} mining {Get<Animator>("Player").GetBool("Mining")} sounds [{sounds}] money {inventory.money} salary {Get<GameManager>("GameManager").salary} tools {Get<UpgradeShopInteraction>("UpgradeShop").currentTools} materials [{materials}] paused {PauseMenu.gameIsPaused}\n");
    }

    public static void Main()
    {
        bool quit = false;
        // Quit raises this event. The loop then prints the status for the line that quit and stops
        // before reading another.
        Application.quitting += () => quit = true;
        var scene = Build();
        scene.Load();
        Console.Write(scene.Status());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Blank lines are skipped without printing a status.
            if (line.Trim().Length == 0)
            {
                continue;
            }
            // Only unknown names, unparsable numbers and missing words are reported as "cannot
            // do". Any other exception ends the program.
            try
            {
                scene.Do(line);
            }
            catch (Exception e) when (e is KeyNotFoundException || e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("cannot do: " + line);
            }
            // The status is printed after every line, including failed ones, so partial changes
            // made before an exception still show.
            Console.Write(scene.Status());
        }
    }
}
