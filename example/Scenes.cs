// The start's builders of the game's three scenes: the objects, components, prefabs and blank
// placeholder sprites (named after the field that they fill) that the scripts use, wired as the
// scripts expect, with the names and tags that they look up.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    /// <summary>
    /// Host.FinishLoad calls this builder after unloading the previous scene, and activates every
    /// root only once it returns. Host.Activate, which sends Awake and OnEnable, is reached from
    /// that pass. MapsLevel and InGame are called the same way.
    /// </summary>
    public static void StartGame()
    {
        MainCamera();
        GameObject canvas = Panel("Canvas", null);
        StartControls start = Node("StartControls").AddComponent<StartControls>();
        start.volume = start.gameObject.AddComponent<AudioSource>();
        start.txtgold = Label("Gold", canvas);

        // Menu, Settings and ExitPanel start inactive. Host.Show skips them, as does the
        // GameObject.Find behind the host's click command, until a script activates them.
        start.Menu = Panel("Menu", canvas, false);
        start.Menu.AddComponent<Animator>();
        // Each Press adds the given method as the button's one onClick listener. A host click on
        // Play therefore calls start.clickPlay directly.
        Press("Play", start.Menu, start.clickPlay);
        Press("Setting", start.Menu, start.clickSetting);
        Press("Exit", start.Menu, start.clickExit);

        start.panelSetting = Panel("Settings", canvas, false);
        // Only the controls tab's button is kept, in conl. The sound and help tabs are reached
        // only through their listeners, which call Sounds(true) and Helps(true) on the same
        // script.
        start.conl = Press("TabControls", start.panelSetting, () => start.Control(true));
        Press("TabSound", start.panelSetting, () => start.Sounds(true));
        Press("TabHelp", start.panelSetting, () => start.Helps(true));
        start.conl1 = Art("conl1");
        start.conl2 = Art("conl2");
        start.Controls = Panel("Controls", start.panelSetting, false);
        // Roll, Roll1, Inclined and Glide hold the Image of the Control1..Control4 buttons rather
        // than the Button, while a click still goes to control1..control4.
        start.Roll = Press("Control1", start.Controls, start.control1).GetComponent<Image>();
        start.Roll1 = Press("Control2", start.Controls, start.control2).GetComponent<Image>();
        start.Inclined = Press("Control3", start.Controls, start.control3).GetComponent<Image>();
        start.Glide = Press("Control4", start.Controls, start.control4).GetComponent<Image>();
        start.roll1 = Art("roll1");
        start.roll2 = Art("roll2");
        start.roll11 = Art("roll11");
        start.roll12 = Art("roll12");
        start.inclined1 = Art("inclined1");
        start.inclined2 = Art("inclined2");
        start.glide1 = Art("glide1");
        start.glide2 = Art("glide2");
        start.Sound = Panel("Sound", start.panelSetting, false);
        // The host's slide command finds these by object name, MusicSlider or SoundSlider, and
        // sets the value clamped to 0..1.
        start.valueslider = Panel("MusicSlider", start.Sound).AddComponent<Slider>();
        start.soundvalue = Panel("SoundSlider", start.Sound).AddComponent<Slider>();
        // Picture returns the Image, so .gameObject gives the script the Help object itself, which
        // starts inactive.
        start.Help = Picture("Help", start.panelSetting, "Help", false).gameObject;
        // Settings holds the scene's only Ok button, so a click on Ok reaches it whenever Settings
        // is shown.
        Press("Ok", start.panelSetting, start.ok);

        start.Exit = Panel("ExitPanel", canvas, false);
        Press("Yes", start.Exit, start.YES);
        Press("No", start.Exit, start.NO);

        // Bubble is built by Host.Prefab outside the scene: it doesn't run, isn't found and
        // doesn't collide itself. The three spawners below all share this one object in bongnc.
        GameObject bubble = Sprite(Prefab("Bubble"), "bongnc");
        bubble.AddComponent<bongnuoc>();
        bubble.AddComponent<destroybong>();
        start.spwan = Node("Bubbles");
        // The spawners sit under Bubbles at x −8, 0 and 8 (−8 + 8·i for i = 0, 1, 2), all at y −6.
        for (int i = 0; i < 3; i++) Node("BubbleSpawner" + (i + 1), start.spwan, -8 + 8 * i, -6).AddComponent<Spwanbong>().bongnc = bubble;
        Sprite(Node("MenuFish", null, 0, 2), "camenu").AddComponent<camenu>();

        // The selection screen's background, title, coins, Back and Next all start inactive.
        // SelectMap and its three map buttons are active from the start.
        start.bgselect = Picture("SelectBackground", canvas, "bgselect", false).gameObject;
        start.imgselect = Picture("SelectTitle", canvas, "imgselect", false).gameObject;
        start.conis = Picture("Coins", canvas, "conis", false).gameObject;
        start.bac = Press("Back", canvas, start.clickBack, false).gameObject;
        start.nex = Press("Next", canvas, start.clickNext, false).gameObject;
        start.selectmap = Node("SelectMap");
        // The map buttons are laid out along SelectMap at x 0, 13.7 and 27.7.
        start.map11 = MapButton("Map1", start.selectmap, 0f, start.Map1, false);
        start.map22 = MapButton("Map2", start.selectmap, 13.7f, start.Map2, true);
        start.map33 = MapButton("Map3", start.selectmap, 27.7f, start.Map3, true);
        start.mokhoa = Art("mokhoa");
        start.eff = Sprite(Node("Marker"), "eff");
    }

    /// <summary>The map's picture, then its price for maps 2 and 3, then its lock.</summary>
    static Button MapButton(string name, GameObject carousel, float x, Action click, bool price)
    {
        // Press has already added an Image with no sprite. The next lines give it art named by the
        // lower-cased object name, so Map2 shows map2.
        Button map = Press(name, carousel, click);
        map.transform.localPosition = new Vector3(x, 0f, 0f);
        map.GetComponent<Image>().sprite = Art(name.ToLower());
        if (price) Picture("Price", map.gameObject, "price");
        Picture("Lock", map.gameObject, "lock");
        return map;
    }

    public static void MapsLevel()
    {
        MainCamera();
        GameObject canvas = Panel("Canvas", null);
        LevelManager levels = Node("LevelManager").AddComponent<LevelManager>();
        levels.music = levels.gameObject.AddComponent<AudioSource>();
        levels.saovang = Art("saovang");
        // The three level groups stack 20 units apart (y 0, −20, −40). maps[i / 15] puts buttons
        // 0–14 under Levels1, 15–29 under Levels2 and 30–44 under Levels3.
        GameObject[] maps = { levels.lv1 = Node("Levels1"), levels.lv2 = Node("Levels2", null, 0, -20), levels.lv3 = Node("Levels3", null, 0, -40) };
        levels.allButton = new GameObject[45];
        for (int i = 0; i < 45; i++)
        {
            // The lambda must capture a variable declared inside the loop body. Capturing the
            // single loop variable i would give every button the value it has after the loop ends.
            int level = i + 1;
            GameObject button = Press("Level" + level, maps[i / 15], () => levels.OnLevelCLick(level)).gameObject;
            // Each group is a 5×3 grid: column i % 5 gives x −6, −3, 0, 3, 6, and row i % 15 / 5
            // gives y 3, 0, −3. For i = 17 the button goes to Levels2 at x = −6 + 3·2 = 0, y = 3 −
            // 3·0 = 3.
            button.transform.localPosition = new Vector3(-6 + 3 * (i % 5), 3 - 3 * (i % 15 / 5), 0);
            // LevelManager reads the last four images: the lock, then the stars that fill second, third and first.
            Picture("Lock", button, "lock");
            foreach (string star in new[] { "Star2", "Star3", "Star1" }) Picture(star, button, "star").enabled = false;
            // The label reads group-position, so i = 17 gives "2-3". It starts disabled, and
            // Host.Show prints a Text only while it is enabled.
            Label("Label", button, (i / 15 + 1) + "-" + (i % 15 + 1)).enabled = false;
            levels.allButton[i] = button;
        }
        // Loading starts inactive, so its loadding script receives no Start or Update until
        // something activates it.
        levels.loadingObject = Panel("Loading", canvas, false);
        loadding bar = levels.loadingObject.AddComponent<loadding>();
        bar.img = Picture("Bar", levels.loadingObject, "img");
        bar.txt = Label("Percent", levels.loadingObject);
        bar.time = 0.02f;
        Press("Back", canvas, levels.onClickBack);
    }

    public static void InGame()
    {
        // The Bom prefab comes first because five fish scripts, ca0, ca1, ca2, ca3 and cadien, all
        // get this same object in their Bom field.
        GameObject bom = Sprite(Prefab("Bom"), "Bom");
        bom.AddComponent<destroybom>();

        // The player is tagged Player. Its CircleCollider2D enters Host's overlap checks with
        // every other enabled collider in the scene.
        GameObject player = Sprite(Node("Player"), "player");
        player.tag = "Player";
        player.AddComponent<Animator>();
        player.AddComponent<CircleCollider2D>();
        PlayerControls fish = player.AddComponent<PlayerControls>();
        fish.effkhien = Sprite(Node("Shield", player), "effkhien");
        // Shield is shown from the start and Shock starts inactive. Both are children, so they
        // move with the player.
        fish.diengiat = Sprite(Node("Shock", player, 0, 0, false), "diengiat");
        // Five separate AudioSources on one object, so each sound field plays and stops on its
        // own.
        fish.sound = player.AddComponent<AudioSource>();
        fish.soundCb = player.AddComponent<AudioSource>();
        fish.soundItem = player.AddComponent<AudioSource>();
        fish.soundWin = player.AddComponent<AudioSource>();
        fish.soundBoom = player.AddComponent<AudioSource>();
        fish.wow = Sprite(Prefab("wow"), "wow");
        fish.wow.AddComponent<wowManager>();
        // Effects are prefabs with a ParticleSystem and CFX_AutoDestructShuriken. In this stub a
        // ParticleSystem counts as alive for one second of game time after its object is enabled.
        fish.effitem = Effect("effitem");
        fish.effeat = Effect("effeat");
        fish.effdieet = Effect("effdieet");
        fish.effnew = Effect("effnew");
        fish.effOc = Sprite(Node("SnailCall", null, 0, 0, false), "effOc");
        fish.effnamcham1 = Sprite(Node("Magnet"), "effnamcham1");
        fish.effnamcham1.AddComponent<effnamcham>().Player = player;
        // The camera is created after the player so that CameraControls can be pointed at the
        // player's PlayerControls. Camera.main finds it by its MainCamera tag.
        CameraControls follow = MainCamera().AddComponent<CameraControls>();
        follow.player = fish;
        follow.x1 = 5f;
        follow.y1 = 3.5f;

        backgroundmanager background = Node("Background").AddComponent<backgroundmanager>();
        background.bg = new GameObject[8];
        // bg0..bg7 are inactive children of Background, each with a sprite of its own name.
        for (int i = 0; i < 8; i++) background.bg[i] = Sprite(Node("bg" + i, background.gameObject, 0, 0, false), "bg" + i);
        for (int i = 0; i < 2; i++)
        {
            // The two small fish stand at (4, −5) and (−4, −5), from x = 4 − 8·i.
            fishcollControls small = Sprite(Node("SmallFish" + (i + 1), null, 4 - 8 * i, -5), "fishcoll").AddComponent<fishcollControls>();
            small.speed = 0.1f;
            small.z = small.x2 = 0.5f;
        }

        // For each boss fish, Fish sets a uniform scale, and the script's z and x2 get that same
        // number, such as 0.8 for ca0. The resulting prefab goes to a spawner field.
        spwanboss spawner = Node("FishSpawner").AddComponent<spwanboss>();
        bossControls0 ca0 = Fish<bossControls0>("ca0", 0.8f, true);
        ca0.z = ca0.x2 = 0.8f;
        ca0.Bom = bom;
        ca0.ngoctrai1 = Art("ngoctrai1");
        ca0.dongbang = Art("dongbang");
        spawner.ca0 = ca0.gameObject;
        bossControl ca1 = Fish<bossControl>("ca1", 1f, true);
        ca1.z = ca1.x2 = 1f;
        ca1.Bom = bom;
        ca1.ngoctrai = Art("ngoctrai");
        ca1.dongbang = Art("dongbang");
        ca1.gdiengiat = Sprite(Node("Shock", ca1.gameObject, 0, 0, false), "gdiengiat");
        spawner.ca1 = ca1.gameObject;
        bossControls2 ca2 = Fish<bossControls2>("ca2", 1.8f, true);
        ca2.z = ca2.x2 = 1.8f;
        ca2.Bom = bom;
        ca2.ngoctrai1 = Art("ngoctrai1");
        ca2.set = Sprite(Node("set", ca2.gameObject, 0, 0, false), "set");
        ca2.aa = new RuntimeAnimatorController { name = "aa" };
        ca2.aa1 = new RuntimeAnimatorController { name = "aa1" };
        ca2.gdiengiat = Sprite(Node("Shock", ca2.gameObject, 0, 0, false), "gdiengiat");
        ca2.dongbang1 = Art("dongbang1");
        ca2.dongbang2 = Art("dongbang2");
        spawner.ca2 = ca2.gameObject;
        bossControls3 ca3 = Fish<bossControls3>("ca3", 2.6f, true);
        ca3.z = ca3.x2 = 2.6f;
        ca3.Bom = bom;
        ca3.ngoctrai = Art("ngoctrai");
        ca3.set = Sprite(Node("set", ca3.gameObject, 0, 0, false), "set");
        // ca3 reuses ca2's two animator controllers and its dongbang1 and dongbang2 sprites, so
        // both fish hold the very same objects. Its set and Shock children are its own.
        ca3.aa = ca2.aa;
        ca3.aa1 = ca2.aa1;
        ca3.gdiengiat = Sprite(Node("Shock", ca3.gameObject, 0, 0, false), "gdiengiat");
        ca3.dongbang1 = ca2.dongbang1;
        ca3.dongbang2 = ca2.dongbang2;
        spawner.ca3 = ca3.gameObject;
        // camap is built without the pearl parts, and its script gets no z, x2 or Bom. Its warring
        // sign is a separate prefab.
        CamapControl camap = Fish<CamapControl>("camap", 3.748343f, false);
        camap.set = Sprite(Node("set", camap.gameObject, 0, 0, false), "set");
        camap.warring = Sprite(Prefab("warring"), "warring");
        spawner.camap = camap.gameObject;
        cadienControls cadien = Fish<cadienControls>("cadien", 1.2f, false);
        cadien.z = cadien.x2 = 1.2f;
        cadien.Bom = bom;
        cadien.dongbang = Art("dongbang");
        spawner.cadien = cadien.gameObject;
        // SnailFishSpawner, at x −20, gets the same ca0 prefab that FishSpawner holds.
        Node("SnailFishSpawner", null, -20, 0).AddComponent<spwanBossOc>().ca0 = ca0.gameObject;

        SpwanItem items = Node("ItemSpawner", null, 0, -9).AddComponent<SpwanItem>();
        // The four gift signs go only to the sua item's SuaControls, in the order set, cau, thuoc,
        // namcham.
        GameObject[] gifts = { Gift("set"), Gift("cau"), Gift("thuoc"), Gift("namcham") };
        GameObject sua = Item("sua");
        sua.AddComponent<SuaControls>().iteam = gifts;
        // items.item has eight entries. The first seven are Floating pickups with speeditem, and
        // sua, last, is a plain Item without it. Index 2 is rua, which also gets Ruacontrols.
        items.item = new[] { Floating("khien"), Floating("cabang"), Floating("rua"), Floating("bom"), Floating("oc"), Floating("saodo"), Floating("saovang"), sua };
        items.item[2].AddComponent<Ruacontrols>();
        GameObject zone = Node("DespawnZone", null, 0, 10);
        // The stub's 1×1 box scaled by 60×2 at y 10 spans x −30..30 and y 9..11. Anything entering
        // that band sends OnTriggerEnter2D to destroyfish.
        zone.transform.localScale = new Vector3(60f, 2f, 1f);
        zone.AddComponent<BoxCollider2D>();
        zone.AddComponent<destroyfish>();

        GameObject canvas = Panel("Canvas", null);
        // UIControls sits on the canvas root. The gold, combo and growth-bar fields set next
        // belong to PlayerControls, though they hang under the same canvas.
        UIControls ui = canvas.AddComponent<UIControls>();
        ui.music = canvas.AddComponent<AudioSource>();
        ui.txtlevel = Label("Level", canvas);
        ui.txtTime = Label("Time", canvas);
        fish.txtgold = Label("Gold", canvas);
        fish.txtcb = Label("Combo", canvas);
        fish.imgcb = Picture("ComboBar", canvas, "imgcb");
        fish.super = Picture("GrowthBar", canvas, "super");
        fish.ca1 = Picture("HintCa1", canvas, "ca1", false).gameObject;
        fish.ca2 = Picture("HintCa2", canvas, "ca2", false).gameObject;
        fish.ca3 = Picture("HintCa3", canvas, "ca3", false).gameObject;
        ui.txtset = Label("Lives", canvas);
        // Pause and Item4 keep no reference. Item1..Item3 keep both the Button and its object, and
        // each gets a child Count label. That makes three objects named Count, and a lookup by
        // that name reaches only the one GameObject.Find returns.
        Press("Pause", canvas, ui.OnClickPause);
        ui.namcham = Press("Item1", canvas, ui.OnClickItem1);
        ui.gnamcham = ui.namcham.gameObject;
        ui.txtnamcham = Label("Count", ui.gnamcham);
        ui.thuoc = Press("Item2", canvas, ui.OnClickItem2);
        ui.gthuoc = ui.thuoc.gameObject;
        ui.txtthuoc = Label("Count", ui.gthuoc);
        ui.cau = Press("Item3", canvas, ui.OnClickItem3);
        ui.gcau = ui.cau.gameObject;
        ui.txtcau = Label("Count", ui.gcau);
        Press("Item4", canvas, ui.OnClickItem4);
        ui.effthuoc = Effect("effthuoc");
        ui.joystick1 = Picture("joystick1", canvas, "joystick1").gameObject;
        // The stick is 248 px wide with its pivot on its right edge, so VirtualJoystick puts the
        // centre 124 px left of the pivot and divides offsets by 124. A touch 62 px right of the
        // centre gives Horizontal 0.5, and one more than 124 px away gives 0.
        RectTransform stick = ui.joystick1.GetComponent<RectTransform>();
        stick.sizeDelta = new Vector2(248f, 248f);
        stick.pivot = new Vector2(1f, 0.5f);
        fish.joysticks = ui.joystick1.AddComponent<VirtualJoystick>();
        // TapToStart and, below, the shop panel are active when the scene starts, unlike the pause
        // panel. TapImage has no sprite until a script sets one.
        fish.fristload = Panel("TapToStart", canvas);
        ui.txtload = Picture("TapImage", fish.fristload);
        ui.load1 = Art("load1");
        ui.load2 = Art("load2");

        ui.panelshop = Panel("Shop", canvas);
        ui.sgold = Label("ShopGold", ui.panelshop);
        ui.snc = Label("StockNamCham", ui.panelshop);
        ui.ssthuoc = Label("StockThuoc", ui.panelshop);
        ui.scau = Label("StockCau", ui.panelshop);
        ui.sset = Label("StockSet", ui.panelshop);
        Press("BuyNamCham", ui.panelshop, ui.OnClickBuyNamCham);
        Press("BuyThuoc", ui.panelshop, ui.OnClickBuyThuoc);
        Press("BuyCau", ui.panelshop, ui.OnClickBuyCau);
        Press("BuySet", ui.panelshop, ui.OnClickBuySet);
        Press("Ok", ui.panelshop, ui.OnClickOk);

        // PanelMiss is active from the start, and its Image bgpanel has no sprite. The mission,
        // gameover and nextlevel sprites are handed to PlayerControls beside it.
        fish.PanelMiss = Panel("PanelMiss", canvas);
        fish.bgpanel = fish.PanelMiss.AddComponent<Image>();
        fish.mission = Art("mission");
        fish.gameover = Art("gameover");
        fish.nextlevel = Art("nextlevel");
        MissionManager missions = Node("Missions").AddComponent<MissionManager>();
        // nv0..nv16: seventeen sprites, indexed from 0.
        missions.nv = new Sprite[17];
        for (int i = 0; i < 17; i++) missions.nv[i] = Art("nv" + i);
        // saovang is sized before the Objective calls because each call fills one of its slots
        // through an out parameter, one star per row.
        missions.saovang = new Image[3];
        Text[] row1 = Objective(fish.PanelMiss, 1, out missions.img1, out missions.saovang[0]);
        Text[] row2 = Objective(fish.PanelMiss, 2, out missions.img2, out missions.saovang[1]);
        Text[] row3 = Objective(fish.PanelMiss, 3, out missions.img3, out missions.saovang[2]);
        (missions.txtnv11, missions.txtnv12, missions.txtnv13) = (row1[0], row1[1], row1[2]);
        (missions.txtnv21, missions.txtnv22, missions.txtnv23) = (row2[0], row2[1], row2[2]);
        (missions.txtnv31, missions.txtnv32, missions.txtnv33) = (row3[0], row3[1], row3[2]);
        // NextLevel, Home1, Home2, Replay1 and Replay2 all sit on the mission panel. Both Home
        // buttons call OnClickHome and both Replay buttons call OnClickRePlay.
        fish.btnext = Press("NextLevel", fish.PanelMiss, ui.OnClickNextLevel).gameObject;
        fish.bthome1 = Press("Home1", fish.PanelMiss, ui.OnClickHome).gameObject;
        fish.bthome2 = Press("Home2", fish.PanelMiss, ui.OnClickHome).gameObject;
        fish.btreplay1 = Press("Replay1", fish.PanelMiss, ui.OnClickRePlay).gameObject;
        fish.btreplay2 = Press("Replay2", fish.PanelMiss, ui.OnClickRePlay).gameObject;

        ui.panelPause = Panel("PausePanel", canvas, false);
        ui.Home = Press("Home", ui.panelPause, ui.OnClickHome).gameObject;
        ui.Replay = Press("Replay", ui.panelPause, ui.OnClickRePlay).gameObject;
        ui.Play = Press("Play", ui.panelPause, ui.OnClickPlay).gameObject;
        // UIControls' panelLoading and PlayerControls' loadingg are the same object, active from
        // the start.
        ui.panelLoading = fish.loadingg = Picture("Loading", canvas, "panelLoading").gameObject;
    }

    /// <summary>One row of the mission panel: its label, target and progress texts, its icon and its star.</summary>
    static Text[] Objective(GameObject panel, int number, out Image icon, out Image star)
    {
        // Each row is a UI object named Mission1..Mission3. Its texts come back in Objective,
        // Target, Progress order, which InGame unpacks into the three txtnv fields of that row.
        GameObject row = Panel("Mission" + number, panel);
        Text[] texts = { Label("Objective", row), Label("Target", row), Label("Progress", row) };
        icon = Picture("Icon", row);
        star = Picture("Star", row, "star");
        return texts;
    }

    /// <summary>A fish prefab, tagged with its kind; those that can turn to pearls carry ForceItem.</summary>
    static T Fish<T>(string kind, float size, bool pearl) where T : MonoBehaviour, new()
    {
        // Prefab, sprite and tag all use the kind, and clones copy the tag, so every clone of ca1
        // is tagged ca1.
        GameObject fish = Sprite(Prefab(kind), kind);
        fish.tag = kind;
        // The stub's BoxCollider2D is a 1×1 box scaled by its object, so size 1.8 makes a 1.8×1.8
        // box.
        fish.transform.localScale = new Vector3(size, size, size);
        fish.AddComponent<Animator>();
        fish.AddComponent<BoxCollider2D>();
        T script = fish.AddComponent<T>();
        if (pearl)
        {
            // The extra CircleCollider2D and ForceItem start disabled. Host's physics skips
            // disabled colliders, and a disabled script gets no Update.
            fish.AddComponent<CircleCollider2D>().enabled = false;
            fish.AddComponent<ForceItem>().enabled = false;
        }
        return script;
    }

    /// <summary>A pickup, tagged with its kind.</summary>
    static GameObject Item(string kind)
    {
        GameObject item = Sprite(Prefab(kind), kind);
        item.tag = kind;
        // Every pickup gets a CircleCollider2D, of diameter 1 at scale 1 in this stub, plus the
        // tag of its kind.
        item.AddComponent<CircleCollider2D>();
        return item;
    }

    static GameObject Floating(string kind)
    {
        GameObject item = Item(kind);
        item.AddComponent<speeditem>();
        return item;
    }

    /// <summary>The sign of the item that a capsule gave.</summary>
    static GameObject Gift(string kind)
    {
        // Unlike Item, a gift sign gets no tag and no collider, so it never enters the overlap
        // checks.
        GameObject gift = Sprite(Prefab(kind), kind);
        gift.AddComponent<wowManager>();
        return gift;
    }

    static GameObject Effect(string name)
    {
        GameObject effect = Prefab(name);
        effect.AddComponent<ParticleSystem>();
        effect.AddComponent<CFX_AutoDestructShuriken>();
        return effect;
    }

    static GameObject MainCamera()
    {
        // Placed at the origin and tagged MainCamera, the tag the stub's Camera.main looks for
        // among active objects. Each scene builds its own.
        GameObject camera = Node("Main Camera", null, 0, 0);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        return camera;
    }

    /// <summary>
    /// Every call makes a new sprite with nothing but a name. Two Art calls with the same name give
    /// different objects that share only the name Host.Show prints.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    static GameObject Prefab(string name) => Host.Prefab(name);

    /// <summary>An object in the world, at x, y within its parent.</summary>
    static GameObject Node(string name, GameObject parent = null, float x = 0f, float y = 0f, bool active = true)
    {
        GameObject go = new GameObject(name);
        // The parent is set before the local position, so x and y end up relative to the parent
        // whatever SetParent does to the world position.
        if (parent != null) go.transform.SetParent(parent.transform);
        go.transform.localPosition = new Vector3(x, y, 0f);
        go.SetActive(active);
        return go;
    }

    static GameObject Sprite(GameObject go, string sprite)
    {
        go.AddComponent<SpriteRenderer>().sprite = Art(sprite);
        return go;
    }

    /// <summary>An object of the user interface.</summary>
    static GameObject Panel(string name, GameObject parent, bool active = true)
    {
        GameObject go = Node(name, parent, 0f, 0f, active);
        // Host.Show leaves out the position of any object whose transform is a RectTransform.
        go.AddComponent<RectTransform>();
        return go;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Panel(name, parent).AddComponent<Text>();
        // The default text is empty, and Host.Show prints a label's text in quotes only while its
        // Text is enabled.
        label.text = text;
        return label;
    }

    static Image Picture(string name, GameObject parent, string sprite = null, bool active = true)
    {
        Image image = Panel(name, parent, active).AddComponent<Image>();
        // With no sprite name the Image keeps no sprite, and Host.Show prints no bracketed name
        // for it.
        if (sprite != null) image.sprite = Art(sprite);
        return image;
    }

    static Button Press(string name, GameObject parent, Action click, bool active = true)
    {
        GameObject go = Panel(name, parent, active);
        // StartGame and MapButton read this Image back through GetComponent<Image>() on the
        // returned button.
        go.AddComponent<Image>();
        Button button = go.AddComponent<Button>();
        // Host.Click finds the object by name and invokes onClick, logging an exception from the
        // listener instead of passing it on.
        button.onClick.AddListener(click);
        return button;
    }
}
