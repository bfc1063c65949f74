using System.Collections.Generic;
using AC;
using Ralvanor;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>
/// The static helpers that the game's ActionLists call, on a scene built with the stand-in
/// </summary>
public class StaticHelperTests
{
    public StaticHelperTests()
    {
        // The scene lives in static engine state, so objects from an earlier test would otherwise
        // still be found by name or tag
        Engine.Reset();
        // Without this, a list left by an earlier disable call would keep hotspots off when a test
        // enables them
        HotspotManager.clearDisableHotspotList();
        // An empty map variable is the state in which Map.isEmpty reports true
        GlobalVariables.SetStringValue(Constants.MAP_HOTSPOTS, "");
    }

    [Fact]
    public void HideAndShowCursor()
    {
        Ralvanor.CursorManager.hideCursor();
        // Hiding locks the cursor and makes it invisible, while showing confines it to the window
        // instead of unlocking it
        Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
        Ralvanor.CursorManager.showCursor();
        Assert.Equal((CursorLockMode.Confined, true), (Cursor.lockState, Cursor.visible));
    }

    [Fact]
    public void PointingCursorAndBack()
    {
        // The icons are added with ids 1 then 0, so the icon with id 0 sits at index 1. The
        // assertions expect that entry to be retextured and the first entry to keep a null
        // texture, which shows the helper selects the icon by id rather than by position
        KickStarter.cursorManager = new AC.CursorManager();
        List<CursorIcon> icons = KickStarter.cursorManager.cursorIcons;
        icons.Add(new CursorIcon { id = 1 });
        icons.Add(new CursorIcon { id = 0 });
        Ralvanor.CursorManager.switchCursorToPoint();
        Assert.Equal(("RedPointer", "PinkPointer"), (KickStarter.cursorManager.pointerIcon.texture.name, icons[1].texture.name));
        Assert.Null(icons[0].texture);
        Ralvanor.CursorManager.switchCursorBackToNormal();
        Assert.Equal(("NormalPointer", "NormalUsePointer"), (KickStarter.cursorManager.pointerIcon.texture.name, icons[1].texture.name));
    }

    [Fact]
    public void DefinedTagsExistEvenWhenNoObjectCarriesThem()
    {
        // No object carries these tags here, so the check must use the tags the project defines,
        // not a search of the scene
        Assert.True(GameObjectManager.DoesTagExist("Intercom"));
        Assert.True(GameObjectManager.DoesTagExist("Player"));
        Assert.False(GameObjectManager.DoesTagExist("NoSuchTag"));
    }

    [Fact]
    public void PersistingObjectsAtSceneStart()
    {
        // Only the object tagged DontDestroyOnLoad is expected to survive the scene load, and the
        // untagged "dropped" is expected to be gone
        GameObject kept = new GameObject("kept") { tag = "DontDestroyOnLoad" };
        new GameObject("dropped");
        SpriteRenderer sprite = add<SpriteRenderer>("sprite");
        sprite.gameObject.tag = "SpriteToHide";
        // This object is tagged for hiding but has no renderer, and the hide step must pass over
        // it without throwing
        new GameObject("no renderer") { tag = "SpriteToHide" };
        SpriteRenderer intercom = add<SpriteRenderer>("intercom");
        intercom.gameObject.tag = "Intercom";
        Text text = add<Text>("text");
        text.gameObject.tag = "TextToHide";

        // Persisting objects are marked to be kept before the load, which is what lets "kept"
        // still be found afterwards
        GameObjectManager.keepPersistingObjects();
        GameObjectManager.hidePersistingObjects();
        SceneManager.LoadScene("s2_police_entrance");

        Assert.Equal((false, false, false), (sprite.enabled, intercom.enabled, text.enabled));
        Assert.Same(kept, GameObject.Find("kept"));
        Assert.Null(GameObject.Find("dropped"));
    }

    [Fact]
    public void ShowAndHideSpritesOfAContainer()
    {
        SpriteRenderer container = add<SpriteRenderer>("Spots");
        SpriteRenderer door = add<SpriteRenderer>("DoorSprite", container.gameObject);
        SpriteRenderer window = add<SpriteRenderer>("WindowSprite", door.gameObject);

        // "door" matches "DoorSprite" although the case differs. Only that child is disabled, and
        // neither the container nor the door's own child is touched
        GameObjectManager.hideSpritesByContainer("Spots", "door");
        Assert.Equal((true, false, true), (container.enabled, door.enabled, window.enabled));
        // With no filter, the container's own renderer and every nested child are disabled
        GameObjectManager.hideSpritesByContainer("Spots");
        Assert.Equal((false, false, false), (container.enabled, door.enabled, window.enabled));
        // "WINDOW" still matches the grandchild "WindowSprite", so the match ignores case and
        // searches below direct children
        GameObjectManager.displaySpritesByContainer("Spots", "WINDOW");
        Assert.Equal((false, false, true), (container.enabled, door.enabled, window.enabled));
    }

    [Fact]
    public void MarkerMovesToTheObjectPosition()
    {
        Transform chair = new GameObject("chair").transform;
        Transform leg = new GameObject("leg").transform;
        leg.SetParent(chair);
        chair.position = new Vector3(3, 4, 5);
        leg.position = new Vector3(7, 8, 9);
        GameObject marker = new GameObject("marker");

        // The expected result is (3, 4, 0): the marker takes the chair's x and y, sets z to 0
        // rather than 5, and ignores the child's position
        GameObjectManager.turnPositionIntoMarkerPosition(chair.gameObject, marker);

        Vector3 position = marker.transform.position;
        Assert.Equal((3f, 4f, 0f), (position.x, position.y, position.z));
    }

    [Fact]
    public void PixelPerfectCameraOnAndOff()
    {
        // The helper is expected to find the camera through the MainCamera tag
        PixelPerfectCamera camera = add<PixelPerfectCamera>("Main Camera");
        camera.gameObject.tag = "MainCamera";
        GameObjectManager.switchPixelPerfectCamera(false);
        Assert.False(camera.enabled);
        GameObjectManager.switchPixelPerfectCamera(true);
        Assert.True(camera.enabled);
    }

    [Fact]
    public void HotspotsAcrossSaveAndLoad()
    {
        Hotspot door = add<Hotspot>("Door");
        Hotspot box = add<Hotspot>("Box");
        // Box is already off, so disabling records it, and the later enable leaves it off until
        // the list is cleared
        box.TurnOff();

        HotspotManager.disableHotspots();
        Assert.Equal((false, false), (door.IsOn(), box.IsOn()));
        HotspotManager.enableHotspots();
        Assert.Equal((true, false), (door.IsOn(), box.IsOn()));
        HotspotManager.clearDisableHotspotList();
        HotspotManager.enableHotspots();
        Assert.Equal((true, true), (door.IsOn(), box.IsOn()));
    }

    [Fact]
    public void DisabledListRoundTripsAndNamesMatchInAnyCase()
    {
        Hotspot box = add<Hotspot>("Box");
        box.TurnOff();
        // "Lamp" has no object in the scene, and "BOX" must match "Box" even though the case
        // differs
        Variables.setDisabledHotspots(new List<string> { "BOX", "Lamp" });

        Assert.Equal(new[] { "BOX", "Lamp" }, Variables.getDisabledHotspots());
        HotspotManager.switchHotspots(true);
        Assert.False(box.IsOn());
        Variables.setDisabledHotspots(new List<string>());
        // An empty list does not read back as empty but as null
        Assert.Null(Variables.getDisabledHotspots());
    }

    [Fact]
    public void CharacterHelpAndSingleHotspots()
    {
        SpriteRenderer anna = add<SpriteRenderer>("anna");
        Hotspot annaHotspot = anna.gameObject.AddComponent<Hotspot>();
        SpriteRenderer help = add<SpriteRenderer>("Help");
        Hotspot helpHotspot = help.gameObject.AddComponent<Hotspot>();
        anna.enabled = help.enabled = false;
        annaHotspot.TurnOff();
        helpHotspot.TurnOff();

        // After showAnna and hideHelp, the assertion expects both the renderer and the hotspot of
        // each object to be on
        HotspotManager.showAnna();
        HotspotManager.hideHelp();
        Assert.Equal((true, true, true, true), (anna.enabled, annaHotspot.IsOn(), help.enabled, helpHotspot.IsOn()));
        HotspotManager.enableAnna(false);
        HotspotManager.enableHotspot("Help", false);
        Assert.Equal((false, false), (annaHotspot.IsOn(), helpHotspot.IsOn()));
        HotspotManager.enableHotspot("Help", true);
        Assert.True(helpHotspot.IsOn());
    }

    [Fact]
    public void MissingObjectsAreLeftAlone()
    {
        // This object has no Hotspot, the map names places that do not exist, and none of the
        // calls below may throw
        new GameObject("Plain");
        GlobalVariables.SetStringValue(Constants.MAP_HOTSPOTS, "Station;Harbour");

        HotspotManager.showAnna();
        HotspotManager.hideHelp();
        HotspotManager.enableHotspot("Plain", false);
        HotspotManager.disableGUIHotspots();
        GameObjectManager.hideSpritesByContainer("NoContainer");
        Map.disableMapHotspots();
        Map.showActivatedMapHotspots();

        // The three background names are returned even though no such objects exist
        Assert.Equal(new[] { "notes-bg", "intercom-bg", "map-bg" }, HotspotManager.getGUIHotspots());
    }

    [Fact]
    public void GuiHotspots()
    {
        Hotspot[] backgrounds = { add<Hotspot>("notes-bg"), add<Hotspot>("intercom-bg"), add<Hotspot>("map-bg") };
        GameObject map = new GameObject("MapHotspots");
        add<Hotspot>("Station", map);
        add<Hotspot>("Harbour", map);

        HotspotManager.disableGUIHotspots();

        Assert.All(backgrounds, hotspot => Assert.False(hotspot.IsOn()));
        // The children of MapHotspots follow the backgrounds in the order they were created
        Assert.Equal(new[] { "notes-bg", "intercom-bg", "map-bg", "Station", "Harbour" }, HotspotManager.getGUIHotspots());
    }

    [Fact]
    public void MapShowsTheFoundPlaces()
    {
        Hotspot background = add<Hotspot>("map-bg");
        background.TurnOff();
        GameObject hotspots = new GameObject("MapHotspots");
        GameObject sprites = new GameObject("MapHotspotSprites");
        Hotspot station = add<Hotspot>("Station", hotspots);
        Hotspot harbour = add<Hotspot>("Harbour", hotspots);
        SpriteRenderer stationSprite = add<SpriteRenderer>("StationSprite", sprites);
        SpriteRenderer harbourSprite = add<SpriteRenderer>("HarbourSprite", sprites);

        Assert.True(Map.isEmpty());
        // Disabling the map turns off both the place hotspots and their sprites
        Map.disableMapHotspots();
        Assert.Equal((false, false, false, false), (station.IsOn(), harbour.IsOn(), stationSprite.enabled, harbourSprite.enabled));

        GlobalVariables.SetStringValue(Constants.MAP_HOTSPOTS, "Station");
        // Only Station is listed, so only Station, StationSprite and the map background come on,
        // and Harbour stays off
        Map.showActivatedMapHotspots();
        Assert.False(Map.isEmpty());
        Assert.Equal((true, true, true, false, false), (background.IsOn(), station.IsOn(), stationSprite.enabled, harbour.IsOn(), harbourSprite.enabled));
    }

    [Fact]
    public void DefaultSceneIsTheFlatAtNight()
    {
        Assert.Equal("s1_flat_night", Constants.getSceneDefault().ToString());
    }
}
