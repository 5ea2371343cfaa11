/*
 * Builds the three scenes of the build list out of new GameObjects and the game's components, with
 * their fields wired by hand the way each scene expects. Register passes each builder to Host
 * under its build index and name. Each builder creates its objects in an order that later steps
 * depend on: the farm makes manage first, shares canvases and vehicles across scripts, then adds
 * FieldWork and Scenery. Menu and Farm end with Fill, which uses reflection to walk every script
 * and give each GameObject, Component, Sprite or Texture field still unset an inactive
 * placeholder, so scripts that read those fields find an object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The build list: the splash, the menu "playscreen" and the farm "test", each built from the game's
/// own components and wired as the scene wires them. What no script sets gets a blank placeholder.
/// </summary>
public static partial class Scenes
{
    /// <summary>
    /// The indices must match those FarmPlayer loads by number: Boot loads 0, the splash, right
    /// after this call.
    /// </summary>
    public static void Register()
    {
        Host.RegisterScene(0, "splash", Splash);
        Host.RegisterScene(1, "playscreen", Menu);
        Host.RegisterScene(2, "test", Farm);
    }

    /// <summary>
    /// Only the splash skips Fill, so any field these three scripts leave unset stays null.
    /// </summary>
    static void Splash()
    {
        Add<AdsScript>("AdsScript");
        Add<AdsInstial>("AdsInstial");
        Add<adsin>("adsin");
    }

    static void Menu()
    {
        var click = Add<AudioSource>("ButtonSound");
        Canvas start = Screen("StartCanvas", true), levelScreen = Screen("LevelCanvas", false), quit = Screen("QuitCanvas", false),
            loading = Screen("LoadingCanvas", false), selection = Screen("SelectionCanvas", true), store = Screen("StoreCanvas", false);
        // The loader sits on the loading canvas's object, which stays active; the canvas is only
        // hidden.
        var loader = loading.gameObject.AddComponent<AsyncLoadScene>();
        // Disabled, so Unity calls neither its Start nor its Update until some script enables it.
        loader.enabled = false;
        loader.progress = Add<Slider>("LoadingBar", loading.gameObject);

        var levels = Add<Levels>("Levels");
        levels.loading = loading; levels.store = store; levels.storcanvas = store; levels.level = levelScreen; levels.button = click;
        // btn2 and loc2 hold the buttons and lock icons of levels 2 to 22: locked until the story's levelstart opens them.
        levels.btn2 = Enumerable.Range(2, 21).Select(n => UIButton("Level" + n).gameObject).ToArray();
        foreach (var b in levels.btn2) b.GetComponent<Button>().interactable = false;
        // Twenty-one lock icons, active, one for each button; loc2[i] goes with btn2[i].
        levels.loc2 = Objs("lock", 21, true);
        levels.currentButton = levels.btn2[0].GetComponent<Button>();
        levels.attachment = Objs("story 3 attachment", 20);
        levels.attachment1 = Objs("story 2 attachment", 14);
        levels.attach3 = Objs("story 1 attachment", 10);
        levels.extra = Objs("levels extra", 2);   // 0: the "not enough coins" panel
        levels.playername = Obj("PlayerName", active: false);
        levels.player = Add<Text>("PlayerNameText", levels.playername);

        var play = Add<PlayScreen>("PlayScreen");
        play.StartCanvas = start; play.LevelCanvas = levelScreen; play.QuitCanvas = quit; play.LoadingCanvas = loading; play.TruckCanvas = selection;
        play.button = click;
        play.SettingPanel = Obj("SettingPanel", active: false);

        var selectionScreen = selection.gameObject.AddComponent<Bus_Selection>();
        selectionScreen.storycanvas = selection; selectionScreen.LevelCanvas = levelScreen;
        // Seven coin labels, "coins 0" to "coins 6", made as separate top-level objects.
        selectionScreen.ak = Enumerable.Range(0, 7).Select(i => Add<Text>("coins " + i)).ToArray();

        var pay = store.gameObject.AddComponent<btnoffscmain>();
        pay.myButton = UIButton("PayButton");
        pay.btn = pay.myButton.gameObject;
        pay.play = Obj("PlayButton", active: false);

        Add<freecoins>("FreeCoins");
        Add<CompleteProject.Purchaser>("Purchaser");
        var name = Add<playernameget>("PlayerNameGet");
        name.playername = Obj("NamePanel", active: false);
        name.Username_field = Add<Text>("NameField", name.playername);
        Add<text2534>("NameLabel").gameObject.AddComponent<TextMesh>();
        var quality = Add<QUALITYSETTING>("Quality");
        quality.graphic_slider = Add<Slider>("GraphicsSlider");
        quality.graphic_slider.maxValue = 2;
        Add<controls12>("Controls");
        Add<Animtr>("ModePanels").button = click;

        var sprites = Add<SPRITECHANGE>("LevelButtonSprite");
        // Level3's button and its locks loc2[1] and loc2[2]; the ad variant below takes Level4
        // with loc2[2] and loc2[3], so loc2[2] is shared.
        sprites.currentButton = levels.btn2[1].GetComponent<Button>(); sprites.LVL = levelScreen;
        sprites.lock1 = levels.loc2[1]; sprites.lock2 = levels.loc2[2];
        var adSprites = Add<spritechnagead>("LevelButtonSpriteAd");
        adSprites.currentButton = levels.btn2[2].GetComponent<Button>(); adSprites.LVL = levelScreen;
        adSprites.lock1 = levels.loc2[2]; adSprites.lock2 = levels.loc2[3];

        var mission = Add<AnimatedText>("Mission");
        mission.MissionStateMent = new[] { "Mission 1" };
        var lines = Add<AnimatedText1>("MissionLines");
        lines.MissionStateMent = new[] { "Drive the tractor to the field", "Line 2" };
        lines.LineAudioSources = Many<AudioSource>("line voice", 2);
        lines.this1 = lines.gameObject;
        Add<textchange>("Title");
        // A button that takes clicks only where its sprite is drawn; the art is a blank placeholder,
        // opaque but for its four corner pixels.
        var shaped = UIButton("ShapedButton");
        var art = new Texture2D(3, 3) { name = "shaped button" };
        // Of the nine pixels, five have x or y equal to 1: the middle row and column form a plus,
        // and only the corners (0,0), (0,2), (2,0) and (2,2) are not set.
        for (int x = 0; x < 3; x++)
            for (int y = 0; y < 3; y++)
                if (x == 1 || y == 1) art.SetPixel(x, y, Color.white);
        shaped.image.sprite = Sprite.Create(art, new Rect(0, 0, 3, 3), new Vector2(0.5f, 0.5f));
        // FarmPlayer's tap command asks every ICanvasRaycastFilter on "ShapedButton" whether a
        // point lands.
        shaped.gameObject.AddComponent<AlphaButtonClickMask>();
        Add<BackAudio>("Music").gameObject.AddComponent<AudioSource>();
        // Runs last, after all wiring, so it fills only what the builder left unset.
        Fill();
    }

    static void Farm()
    {
        // manage comes first: its Awake sets the level up before the vehicles wake.
        var m = Add<manage>("GameManager");
        // This one touch canvas is handed to manage, every GamePoint, the farmer, the pause screen
        // and the controls.
        Canvas touch = Screen("RCCCanvas", true);
        m.RccTouchCanvas = touch; m.stick = Screen("Joystick", true); m.extrabtns = Screen("ExtraButtons", true);
        m.buycanvas = Screen("BuyCanvas", false); m.inapp = Screen("InAppCanvas", false);
        // 9, 13 and 22 inactive level roots; Scenery puts the race under levels[0] and FieldWork
        // puts the trees under levels2[0].
        m.levels = Objs("story 1 level", 9); m.levels1 = Objs("story 2 level", 13); m.levels2 = Objs("story 3 level", 22);
        m.instructions = Objs("instructions", 51);
        m.DummyObjects = Objs("dummy", 4, true);
        m.extra = Objs("extra", 149);
        // Only extra[9], extra[10] and extra[12] get an Animator; the other 146 entries stay bare.
        foreach (int i in new[] { 9, 10, 12 }) m.extra[i].AddComponent<Animator>();
        // Story 1's levels 6 and 7 drive extra[143], and level 8 shows extra[147] until the crusher
        // starts: their GamePoints run the clock and win those levels.
        foreach (int i in new[] { 143, 147 })
        {
            // DestroyImmediate removes the plain object at once, so the array slot never points at
            // it once it is replaced.
            Object.DestroyImmediate(m.extra[i]);
            // The vehicle takes the same slot and starts inactive, with the Player tag, a
            // Rigidbody, a car controller and a GamePoint.
            m.extra[i] = Vehicle("extra " + i, false);
        }
        m.rccam = Obj("RCCCamera");
        m.thidpecam = Obj("ThirdPersonCamera");
        m.thidpecam.AddComponent<vThirdPersonCamera>();
        m.blackscreen = Obj("blackscreen", active: false);
        m.blackscreen.AddComponent<Animator>();
        var fade = m.blackscreen.AddComponent<black>();
        fade.can = m.blackscreen;
        m.loading = Obj("Loading", active: false);
        m.loading.AddComponent<AsyncLoadScene>().enabled = false;
        m.earn = Many<Text>("earning", 4);
        Children(Obj("arrows", tag: "arrows"), "arrow", 4, false);
        Children(Obj("glow"), "glow", 5, false);
        Children(Obj("droparrow"), "drop arrow", 2, true);

        // The vehicles share the level's screens.
        Canvas end = Screen("EndCanvas", false);
        var ending = end.gameObject.AddComponent<EndingScreen>();
        // EndCan shows the fail screen without showing its image: the image is on until WinCan or pause hides it.
        ending.imageFailed = Obj("imageFailed");
        ending.imageComplete = Obj("imageComplete", active: false);
        var timer = Add<Text>("Timer");
        var progress = Add<Slider>("ParkingBar");
        var parking = Obj("parkingloading", active: false);
        var badMove = Obj("badMoveTxt");
        // Built before the loop below, which only reaches the GamePoints that exist at that point.
        m.prado1 = Vehicle("prado1");
        m.prado2 = Vehicle("prado2");
        m.tractortrally = Vehicle("tractortrally");
        foreach (var game in Host.Components<GamePoint>())
        {
            game.EndCanvas = end; game.timing = timer; game.mainSlider = progress; game.parkingloading = parking; game.badMoveTxt = badMove;
            game.imageFailed = ending.imageFailed; game.imageComplete = ending.imageComplete; game.rcccan = touch; game.tractortrally = m.tractortrally;
        }
        // One tractor_change on prado2 holds three models, only the first active.
        var model = m.prado2.AddComponent<tractor_change>();
        model.trac1 = Obj("tractor 1", m.prado2); model.trac2 = Obj("tractor 2", m.prado2, false); model.trac3 = Obj("tractor 3", m.prado2, false);
        // A second tractor_change on a child, flagged as tires, shares the same three models and
        // drives four tire renderers.
        var tires = Add<tractor_change>("tires", m.prado2);
        tires.tire = true; tires.trac1 = model.trac1; tires.trac2 = model.trac2; tires.trac3 = model.trac3;
        tires.rendering = Many<Renderer>("tire", 4);

        // The farmer on foot.
        m.prado3 = Obj("prado3", tag: "Player");
        var farmer = m.prado3.AddComponent<person_controler>();
        farmer.rcccan = touch; farmer.stick = m.stick;
        farmer.harvester = m.prado1; farmer.truck = m.prado2; farmer.trucktrally = m.tractortrally;
        // extra[14] to extra[16] serve as the farmer's three cameras.
        farmer.rccccam1 = m.extra[14]; farmer.rcccam2 = m.extra[15]; farmer.rcccam3 = m.extra[16];

        var pause = Add<PauseSetting>("PauseSetting");
        // A farm-only quit canvas, separate from the menu's.
        pause.RCCCanvas = touch; pause.pauseCanvas = Screen("PauseCanvas", false); pause.QuitCanvas = Screen("QuitCanvas", false);
        Add<UnityAdsRewardedButton>("RewardedVideo").button = m.extra[104];
        var controls = Add<controls12>("Controls");
        controls.RccCanvas = touch;
        controls.seatbelt = Obj("seatbelt", active: false); controls.startbtn = Obj("startbtn", active: false);
        controls.RccButtonsObject = Obj("RCCButtons", active: false);

        // FieldWork must come before Scenery: Scenery's trail takes the first hall12 whose hall99
        // is set, which FieldWork makes.
        FieldWork(m);
        Scenery(m);
        Fill();
    }

    /// <summary>The attachments, crops, fields and animals that the level's tasks use.</summary>
    static void FieldWork(manage m)
    {
        // prado2's GamePoint is the one that waterfall, wheatstorage and stackdrop report to.
        var tractor = m.prado2.GetComponent<GamePoint>();
        // Eight objects, one per tag, so FindWithTag finds each tag in the scene.
        foreach (var tag in new[] { "fork", "plough", "hartub", "hall", "seed", "watermachine", "chemical", "test" }) Obj("attachment " + tag, tag: tag);
        var attachPoint = Add<attach>("attach");
        attachPoint.carControllers = m.tractortrally.GetComponent<RCC_CarControllerV3>();
        attachPoint.part3 = Obj("hall attachment", active: false);
        var hall = attachPoint.part3.AddComponent<hall12>();
        // The only hall12 built with hall99 set; each "no hall" copy keeps the field's default.
        hall.hall99 = true;
        attachPoint.part4 = Obj("seeder", active: false);
        attachPoint.part4.AddComponent<seedma>().seed99 = true;
        attachPoint.part1 = Obj("harvester attachment", active: false);
        attachPoint.part2 = Obj("trolley attachment", active: false);
        attachPoint.part5 = Obj("water attachment", active: false);
        attachPoint.part6 = Obj("chemical attachment", active: false);
        attachPoint.part7 = Obj("fork attachment", active: false);

        var blade = Add<blademove_script>("blade");
        blade.gameObject.AddComponent<Animator>();
        // One crop for each kind of work: cut with the blade, cut by the hall, sown, ploughed.
        // One-word names, so that the start's commands can name each crop.
        foreach (var kind in new[] { "harvest", "hall", "sow", "plough" })
        {
            var crop = Add<wheatcuting>(kind + "-crop");
            crop.BladeMover = blade;
            // Only "hall-crop" gets the real hall and only "sow-crop" the real seeder; the other
            // crops get their own dummy child, so no crop shares the working one by accident.
            crop.HallController = kind == "hall" ? hall : Add<hall12>("no hall", crop.gameObject);
            crop.SeedController = kind == "sow" ? attachPoint.part4.GetComponent<seedma>() : Add<seedma>("no seeder", crop.gameObject);
            crop.wheat = Obj("stalk", crop.gameObject).transform;
            crop.particle = Obj("particle", crop.gameObject, false);
        }
        var field = Add<count>("field");
        field.anim = Add<Animator>("plough animation").gameObject;
        field.SecondAnimObject = Add<Animator>("plough animation 2").gameObject;
        // Count 1 gives the plough blade a single inactive child, "plough piece 0".
        Children(Add<plough>("plough blade").gameObject, "plough piece", 1, false);
        Add<sliderscript>("FieldSlider");
        var water = Add<watermachine>("watermachine");
        var spray = Add<chemical>("chemical");
        Add<chemicalmachine1>("chemicalmachine1");
        var sprout = Add<spritecolor>("sprout");
        sprout.gameObject.AddComponent<SpriteRenderer>();
        sprout.WaterSource = water; sprout.ChemicalSource = spray; sprout.wheat = Obj("sprout wheat", sprout.gameObject).transform;

        Add<waterfall>("waterfall").GameController = tractor;
        Add<wheatcutter>("wheatcutter");
        var pour = Add<wheatfall>("wheatfall");
        pour.wheat = Add<Animator>("falling wheat").gameObject; pour.truck = m.prado2; pour.finalcube = Obj("finalcube", active: false);
        Add<wheatstorage>("wheatstorage").ScoreBoard = tractor;
        Add<stackdrop>("stackdrop").GamePointTarget = tractor;

        var cargo = Add<treecut>("treecut");
        cargo.pickupAnimator = Add<Animator>("pickup");
        cargo.cubeBody = Add<Rigidbody>("cube body");
        // Story 3's first level, "Tree Cutter", alone holds the trees: ForkLevel sets count's target
        // to 16 and each piece cut, with the fork or the cutter, adds 2, so eight pieces.
        var treeLevel = m.levels2[0];
        // Eight ForkLevel scripts, each on its own object under the tree level, each given an
        // inactive "fork" child below.
        var pieces = Enumerable.Range(0, 8).Select(i => Add<ForkLevel>("fork-piece", treeLevel)).ToArray();
        foreach (var piece in pieces) piece.fork = Obj("fork", piece.gameObject, false);
        // The tagged tree holds eight inactive logs, one for each fork piece.
        Children(Obj("tree", treeLevel, tag: "tree"), "log", 8, false);
        var fall = Add<treefal>("treefall", treeLevel);
        // treefal gets only the first piece.
        fall.forkController = pieces[0];
        Children(fall.gameObject, "fallen tree", 1, false);

        Add<cowlvl>("cowpen").anim = Add<Animator>("cow").gameObject;
        Add<cowlvl1>("cowlvl1");
        Add<buttononoff>("actionzone");
        var gate = Add<boxcollider>("gate");
        // Five trigger colliders on the one gate object.
        for (int i = 0; i < 5; i++) gate.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        gate.harvester = m.prado1;
        // The attachments that attach shows, in its order.
        gate.arr = new[] { attachPoint.part1, attachPoint.part2, attachPoint.part3, attachPoint.part4, attachPoint.part5, attachPoint.part6, attachPoint.part7 };
        Add<backbool>("backzone");
    }

    static GameObject Vehicle(string name, bool active = true)
    {
        // Tagged Player like the farmer, so FindWithTag("Player") may return any of them.
        var v = Obj(name, active: active, tag: "Player");
        v.AddComponent<Rigidbody>();
        v.AddComponent<RCC_CarControllerV3>();
        v.AddComponent<GamePoint>();
        return v;
    }

    // ---- building blocks ----

    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        // A new GameObject starts active; the tag and parent are set before it is turned off.
        var g = new GameObject(name);
        if (tag != null) g.tag = tag;
        if (parent != null) g.transform.parent = parent.transform;
        if (!active) g.SetActive(false);
        return g;
    }

    /// <summary>
    /// The object made here is always active; only its parent can be chosen.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component => Obj(name, parent).AddComponent<T>();
    /// <summary>
    /// Names run from "name 0" to "name count-1"; these are inactive unless asked otherwise, while
    /// Many's are always active.
    /// </summary>
    static GameObject[] Objs(string name, int count, bool active = false)
        => Enumerable.Range(0, count).Select(i => Obj(name + " " + i, active: active)).ToArray();
    static T[] Many<T>(string name, int count) where T : Component
        => Enumerable.Range(0, count).Select(i => Add<T>(name + " " + i)).ToArray();
    static void Children(GameObject parent, string name, int count, bool active)
    {
        for (int i = 0; i < count; i++) Obj(name + " " + i, parent, active);
    }

    static Button UIButton(string name)
    {
        var image = Add<Image>(name);
        return image.gameObject.AddComponent<Button>();
    }

    /// <summary>
    /// Only the Canvas is enabled or disabled; the object stays active, so scripts added to it,
    /// such as the loader or the ending screen, still run.
    /// </summary>
    static Canvas Screen(string name, bool enabled)
    {
        var canvas = Add<Canvas>(name);
        canvas.enabled = enabled;
        return canvas;
    }

    /// <summary>Array lengths where the scripts index an array the scene leaves to the filler.</summary>
    static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
    {
        ["manage.animati"] = 4, ["attach.extr"] = 2,
    };

    /// <summary>Fields the scripts set themselves before they read them, and test for null.</summary>
    static readonly HashSet<string> LeftEmpty = new HashSet<string> { "manage.glow", "GamePoint.trafic", "TSEventTrigger.tAI", "TSEventTrigger.nav" };

    /// <summary>
    /// Gives every object field and array the scene leaves unset a blank placeholder: an inactive
    /// object with the component the field asks for.
    /// </summary>
    static void Fill()
    {
        // A pass can add scripts of its own through placeholders whose field type is a
        // MonoBehaviour; done keeps each script from being filled twice.
        var done = new HashSet<MonoBehaviour>();
        // Passes repeat until Host.Components returns no script that done has not seen, so
        // placeholder scripts get their own fields filled.
        for (var todo = Host.Components<MonoBehaviour>(); todo.Length > 0; todo = Host.Components<MonoBehaviour>().Where(s => !done.Contains(s)).ToArray())
            foreach (var script in todo)
            {
                done.Add(script);
                foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    // The key names the declaring class, so a field inherited from a base class is
                    // keyed by that base, and one LeftEmpty or Lengths entry covers every
                    // subclass.
                    string key = f.DeclaringType.Name + "." + f.Name;
                    var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                    // Fields of any other type, such as numbers, strings or bools, are never
                    // touched, and neither are fields listed in LeftEmpty.
                    if (LeftEmpty.Contains(key) || !(type == typeof(GameObject) || type == typeof(Sprite) || typeof(Component).IsAssignableFrom(type) || typeof(Texture).IsAssignableFrom(type)))
                        continue;
                    if (!f.FieldType.IsArray)
                    {
                        // Unity's Object comparison also treats a destroyed object as null, so
                        // such a field gets a placeholder too.
                        if (f.GetValue(script) as Object == null) f.SetValue(script, Placeholder(type, key));
                        continue;
                    }
                    // An existing array keeps its length and its set items; a null one is created,
                    // for example four "manage.animati" slots, two for "attach.extr", and four for
                    // anything else.
                    var array = (Array)f.GetValue(script) ?? Array.CreateInstance(type, Lengths.TryGetValue(key, out int n) ? n : 4);
                    for (int i = 0; i < array.Length; i++)
                        if (array.GetValue(i) as Object == null) array.SetValue(Placeholder(type, key + " " + i), i);
                    // Needed when the array was just created, since the field still holds null.
                    f.SetValue(script, array);
                }
            }
    }

    static object Placeholder(Type type, string name)
    {
        // Sprites and textures need no object: a 1×1 texture, named after the field, backs each
        // one.
        if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D(1, 1) { name = name };
        var g = Obj(name, active: false);
        if (type == typeof(GameObject)) return g;
        // A Selectable placeholder also gets an Image before the component is added.
        if (typeof(Selectable).IsAssignableFrom(type)) g.AddComponent<Image>();
        // Every GameObject already has a Transform, so a Transform field gets that one instead of
        // a new component.
        return type == typeof(Transform) ? g.transform : g.AddComponent(type);
    }
}
