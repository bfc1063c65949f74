using System;
using System.Collections.Generic;
using System.Reflection;
using AC;
using Ralvanor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's and the ActionLists' part on one small scene and prints what each
/// job gives, one line a job
/// </summary>
public static class Program
{
    public static void Main()
    {
        // The scene, as the engine would load it
        SpriteRenderer backLight = add<SpriteRenderer>("s1_light_mask");
        SpriteRenderer bgLight = add<SpriteRenderer>("s1_night_bg_light");
        add<SpriteRenderer>("s1_night_fg_light");
        SpriteRenderer nightMask = add<SpriteRenderer>("s1_night_mask");
        add<LightFlash>("NightLights");

        BackgroundScrolling clouds = add<BackgroundScrolling>("Clouds");
        clouds.isEnabled = true;
        clouds.direction = BackgroundScrolling.scrollingType.Right;
        (clouds.scrollSpeed, clouds.tileSize, clouds.pixelPerUnit) = (2, 64, 16);

        GameObject anna2 = new GameObject("AnnaSecondPart");
        Sound insideTrain = add<Sound>("InsideTrain");
        Sound trainTadam = add<Sound>("TrainTadam");
        KickStarter.player = add<Player>("Player");
        RepeatedChange train = add<RepeatedChange>("TrainWindow");
        (train.isMain, train.amplitude, train.timeLapse, train.type) = (true, 5, 10, RepeatedChange.changeType.TrainMoving);

        SpriteRenderer lamp = add<SpriteRenderer>("FaultyLamp");
        RepeatedChange faulty = lamp.gameObject.AddComponent<RepeatedChange>();
        (faulty.timeLapse, faulty.type) = (2, RepeatedChange.changeType.LightProblem);

        SpriteRenderer neon = add<SpriteRenderer>("Neon");
        ShaderFloatAnimator animator = neon.gameObject.AddComponent<ShaderFloatAnimator>();
        animator._shaderVariable = "_Glow";

        MenuButton shiftLeft = new MenuButton { title = "ShiftLeft" };
        MenuButton shiftRight = new MenuButton { title = "ShiftRight" };
        // PlayerMenus.GetElementWithName matches menu and element titles exactly, so these titles
        // must stay as they are; a mismatch gives null from that lookup.
        PlayerMenus.menus.Add(new Menu { title = "Inventaire", elements = { shiftLeft, shiftRight } });
        KickStarter.playerInput = new PlayerInput();
        DragDropInventoryButton dragButton = add<DragDropInventoryButton>("InventoryShift");
        // The button's uiButton and totalHoldTime fields are private, so they are filled by
        // reflection before the first frame, as the inspector would fill them.
        serialize(dragButton, "uiButton", dragButton.gameObject.AddComponent<Button>());
        serialize(dragButton, "totalHoldTime", 0.4f);

        Hotspot anna = add<SpriteRenderer>("anna").gameObject.AddComponent<Hotspot>();
        Hotspot help = add<SpriteRenderer>("Help").gameObject.AddComponent<Hotspot>();
        Hotspot door = add<Hotspot>("Door");
        Hotspot drawer = add<Hotspot>("Drawer");
        add<Hotspot>("notes-bg");
        add<Hotspot>("intercom-bg");
        Hotspot mapBackground = add<Hotspot>("map-bg");
        GameObject mapHotspots = new GameObject("MapHotspots");
        Hotspot station = add<Hotspot>("Station", mapHotspots);
        Hotspot harbour = add<Hotspot>("Harbour", mapHotspots);
        GameObject mapSprites = new GameObject("MapHotspotSprites");
        SpriteRenderer stationSprite = add<SpriteRenderer>("StationSprite", mapSprites);
        SpriteRenderer harbourSprite = add<SpriteRenderer>("HarbourSprite", mapSprites);
        PixelPerfectCamera pixelPerfect = add<PixelPerfectCamera>("Main Camera");
        pixelPerfect.gameObject.tag = "MainCamera";
        new GameObject("GameEngine") { tag = "DontDestroyOnLoad" };
        SpriteRenderer phone = add<SpriteRenderer>("Phone");
        phone.gameObject.tag = "Intercom";
        Text subtitle = add<Text>("Subtitle");
        subtitle.gameObject.tag = "TextToHide";
        KickStarter.cursorManager = new AC.CursorManager();
        KickStarter.cursorManager.cursorIcons.AddRange(new[] { new CursorIcon { id = 0 }, new CursorIcon { id = 1 } });

        // The scene start ActionList
        GameObjectManager.keepPersistingObjects();
        GameObjectManager.hidePersistingObjects();
        Map.disableMapHotspots();
        HotspotManager.disableGUIHotspots();
        drawer.TurnOff();

        // The frames, with an inventory item dragged over the button from 5 to 6.9 s
        var watches = new Dictionary<string, Watch>
        {
            ["drag scroll, clicks left/right:"] = new Watch(() => shiftLeft.clicks + "/" + shiftRight.clicks),
            ["light flash, back light / scene lit:"] = new Watch(() => backLight.enabled + "/" + (bgLight.enabled && !nightMask.enabled)),
            ["train jolt, window y, Anna y, volume, scale locked, tadams:"] = new Watch(() =>
                $"{train.transform.position.y:0.00} {anna2.transform.position.y:0.00} {insideTrain.volume} {KickStarter.player.lockScale} {trainTadam.plays}"),
        };
        float cloudsAt3 = 0;
        int lampOffFrames = 0, frames = 0;
        // The first pass uses a step of 0, so the first frame runs at time 0 and calls Start
        // before any time passes; each later pass adds 0.02 s, about 1,800 frames before the clock
        // reaches 36 s.
        for (float step = 0; Time.time < 36f; step = 0.02f)
        {
            // The window is 0.01 s wide, narrower than one 0.02 s step, so the drag begins on at
            // most one frame near 5 s and the pointer enter is sent once, not every frame.
            if (Time.time >= 5f && Time.time < 5.01f)
            {
                (KickStarter.playerInput.dragState, KickStarter.playerInput.mouseState) = (DragState.Inventory, MouseState.HeldDown);
                dragButton.OnPointerEnter(new PointerEventData());
            }
            KickStarter.playerInput.mousePosition.x = Time.time < 6f ? Screen.width * 0.75f : Screen.width * 0.25f;
            if (Time.time >= 6.9f)
            {
                KickStarter.playerInput.mouseState = MouseState.Normal;
            }
            // An Animator drives the shader value
            animator._value = Time.time % 1f;
            Engine.Frame(step);
            // This keeps overwriting while time is at most 3 s, so it ends as the position from
            // the last frame at or before 3 s.
            cloudsAt3 = Time.time <= 3f ? clouds.transform.position.x : cloudsAt3;
            // This counts frames in which the lamp's renderer is off, while frames counts every
            // pass, for the ratio printed after the loop.
            lampOffFrames += lamp.enabled ? 0 : 1;
            frames++;
            foreach (Watch watch in watches.Values)
            {
                // Every watch polls after every frame, so a change is logged with the time of the
                // first frame that shows it.
                watch.check();
            }
        }

        Console.WriteLine($"background scroll: x {cloudsAt3:0.00} at 3 s, {clouds.transform.position.x:0.00} at {Time.time:0.00} s");
        foreach (var watch in watches)
        {
            Console.WriteLine(watch.Key + watch.Value.log);
        }
        Console.WriteLine($"faulty light: off in {lampOffFrames} of {frames} frames, off now: {!lamp.enabled}");
        Console.WriteLine($"shader: _Glow {neon.material.GetFloat(Shader.PropertyToID("_Glow")):0.00}, animator value {animator._value:0.00}");

        // The cursor
        Ralvanor.CursorManager.hideCursor();
        Console.Write($"cursor: hidden {Cursor.lockState} visible {Cursor.visible}; ");
        Ralvanor.CursorManager.showCursor();
        Console.WriteLine($"shown {Cursor.lockState} visible {Cursor.visible}");
        Ralvanor.CursorManager.switchCursorToPoint();
        Console.Write($"cursor textures: {cursors()}; ");
        Ralvanor.CursorManager.switchCursorBackToNormal();
        Console.WriteLine($"back {cursors()}");

        Console.WriteLine($"tags: Intercom {GameObjectManager.DoesTagExist("Intercom")}, Ghost {GameObjectManager.DoesTagExist("Ghost")}");
        GameObjectManager.displaySpritesByContainer("MapHotspotSprites", "harbour");
        Console.Write($"sprites: harbour shown {stationSprite.enabled}/{harbourSprite.enabled}; ");
        GameObjectManager.hideSpritesByContainer("MapHotspotSprites");
        Console.WriteLine($"all hidden {stationSprite.enabled}/{harbourSprite.enabled}");
        station.transform.position = new Vector3(4, 2, 7);
        GameObjectManager.turnPositionIntoMarkerPosition(station.gameObject, anna2);
        Vector3 marker = anna2.transform.position;
        Console.WriteLine($"marker: {marker.x} {marker.y} {marker.z}");
        GameObjectManager.switchPixelPerfectCamera(false);
        Console.Write($"pixel perfect camera: {pixelPerfect.enabled}, ");
        GameObjectManager.switchPixelPerfectCamera(true);
        Console.WriteLine(pixelPerfect.enabled);

        // Save, then load
        HotspotManager.disableHotspots();
        Console.Write($"hotspots door/drawer: saved {door.IsOn()}/{drawer.IsOn()}, ");
        HotspotManager.enableHotspots();
        Console.Write($"loaded {door.IsOn()}/{drawer.IsOn()}, ");
        HotspotManager.clearDisableHotspotList();
        HotspotManager.enableHotspots();
        Console.WriteLine($"loaded after clear {door.IsOn()}/{drawer.IsOn()}");
        HotspotManager.enableAnna(false);
        HotspotManager.hideHelp();
        HotspotManager.enableHotspot("Ghost", true);
        Console.Write($"character: anna {anna.IsOn()}, help {help.IsOn()}; ");
        HotspotManager.showAnna();
        Console.WriteLine($"anna shown {anna.IsOn()}");
        HotspotManager.disableGUIHotspots();
        Console.WriteLine($"GUI hotspots: map-bg {mapBackground.IsOn()}, {string.Join(", ", HotspotManager.getGUIHotspots())}");

        // The map, with one place found by the ActionLists
        Map.disableMapHotspots();
        Console.Write($"map empty {Map.isEmpty()}; ");
        // Variables splits this value on its separator and drops empty entries, so "Station" alone
        // reads as a one-item list.
        GlobalVariables.SetStringValue(Constants.MAP_HOTSPOTS, "Station");
        Map.showActivatedMapHotspots();
        Console.WriteLine($"Station found: empty {Map.isEmpty()}, map-bg {mapBackground.IsOn()}, station {station.IsOn()}/{stationSprite.enabled}, harbour {harbour.IsOn()}/{harbourSprite.enabled}");

        SceneManager.LoadScene(Constants.SCENE_FLAT_NAME);
        Console.WriteLine($"persisting: GameEngine kept {GameObject.Find("GameEngine") != null}, Door kept {GameObject.Find("Door") != null}, Phone shown {phone.enabled}, Subtitle shown {subtitle.enabled}");
        Console.WriteLine($"default scene: {Constants.getSceneDefault()}");
    }

    private static T add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Sets a private [SerializeField] field, as the engine's serializer does from the inspector
    /// </summary>
    private static void serialize(object target, string field, object value)
    {
        // GetField returns null when no private instance field has that name, so a misspelt field
        // throws NullReferenceException here; the value must also fit the field's type, or
        // SetValue throws.
        target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
    }

    private static string cursors()
    {
        AC.CursorManager icons = KickStarter.cursorManager;
        // The ?. prints an empty name for a missing texture, but icon 1 shows "untouched" instead,
        // so a call that leaves it alone stands out.
        return $"pointer {icons.pointerIcon.texture?.name}, icon 0 {icons.cursorIcons[0].texture?.name}, icon 1 {icons.cursorIcons[1].texture?.name ?? "untouched"}";
    }

    /// <summary>
    /// Notes the time each time a state changes
    /// </summary>
    private class Watch
    {
        private readonly Func<string> state;
        /// <summary>
        /// This stays null until the first check, so the first poll always logs, because
        /// interpolated and concatenated strings are never null.
        /// </summary>
        private string last;
        public string log = "";

        public Watch(Func<string> state)
        {
            this.state = state;
        }

        public void check()
        {
            string now = state();
            if (now != last)
            {
                log += $" {Time.time:0.00}s {now};";
                last = now;
            }
        }
    }
}
