using System.Reflection;
using AC;
using Ralvanor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>
/// The MonoBehaviours, driven by the stand-in's frame call
/// </summary>
public class FrameTests
{
    public FrameTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void BackgroundScrollsOneTileThenWraps()
    {
        BackgroundScrolling sky = add<BackgroundScrolling>("sky");
        BackgroundScrolling still = add<BackgroundScrolling>("still");
        sky.transform.position = new Vector3(1, 5, 0);
        foreach (BackgroundScrolling scrolling in new[] { sky, still })
        {
            scrolling.direction = BackgroundScrolling.scrollingType.Right;
            (scrolling.scrollSpeed, scrolling.tileSize, scrolling.pixelPerUnit) = (2, 64, 16);
        }
        sky.isEnabled = true;

        // The sky starts at x 1 and is expected at 3 by 3 s, back at 2 by 4.5 s after wrapping,
        // and at its start x again once disabled; its y and the never-enabled twin stay put.
        runUntil(3f);
        Assert.Equal(3f, sky.transform.position.x, 0.01f);
        Assert.Equal(5f, sky.transform.position.y);
        Assert.Equal(0f, still.transform.position.x);
        runUntil(4.5f);
        Assert.Equal(2f, sky.transform.position.x, 0.01f);
        sky.isEnabled = false;
        runUntil(5f);
        Assert.Equal(1f, sky.transform.position.x);
    }

    [Fact]
    public void DraggedItemScrollsTheInventory()
    {
        (MenuButton left, MenuButton right, DragDropInventoryButton drag) = inventory();
        drag.OnPointerEnter(new PointerEventData());

        runUntil(1f);
        Assert.Equal((0, 2), (left.clicks, right.clicks));
        // An x of 900 is left of the midpoint and is expected to add one ShiftLeft click by 1.5 s;
        // releasing the mouse then stops all clicks.
        KickStarter.playerInput.mousePosition = new Vector2(900, 500);
        runUntil(1.5f);
        Assert.Equal((1, 2), (left.clicks, right.clicks));
        KickStarter.playerInput.mouseState = MouseState.Normal;
        runUntil(3f);
        Assert.Equal((1, 2), (left.clicks, right.clicks));
    }

    [Fact]
    public void NoScrollAfterPointerExitOrWithoutAnInventoryItem()
    {
        (MenuButton left, MenuButton right, DragDropInventoryButton drag) = inventory();
        drag.OnPointerEnter(new PointerEventData());
        runUntil(0.2f);
        // The exit comes at 0.2 s, before any click is expected, and the second enter has no
        // dragged item, so neither path may give a click.
        drag.OnPointerExit(new PointerEventData());
        runUntil(2f);
        KickStarter.playerInput.dragState = DragState.None;
        drag.OnPointerEnter(new PointerEventData());
        runUntil(4f);
        Assert.Equal((0, 0), (left.clicks, right.clicks));
    }

    [Fact]
    public void NightSceneLightsFlashAndRestart()
    {
        SpriteRenderer back = add<SpriteRenderer>("s1_light_mask");
        SpriteRenderer bg = add<SpriteRenderer>("s1_night_bg_light");
        SpriteRenderer fg = add<SpriteRenderer>("s1_night_fg_light");
        SpriteRenderer mask = add<SpriteRenderer>("s1_night_mask");
        add<LightFlash>("lights");

        var expected = new[] { (24.9f, false, false), (25.1f, true, false), (25.4f, false, false), (25.7f, true, false), (25.95f, false, false),
            (35.2f, false, true), (35.5f, false, false), (35.65f, false, true), (35.95f, false, false), (50.95f, true, false), (70.95f, false, true) };
        // Each row gives a time, whether the back light is on and whether the scene is lit; bg and
        // fg must match that flag and the mask its opposite, and the late rows check that the
        // cycle restarts.
        foreach ((float time, bool backLit, bool sceneLit) in expected)
        {
            runUntil(time);
            Assert.Equal((time, backLit, sceneLit, sceneLit, !sceneLit), (time, back.enabled, bg.enabled, fg.enabled, mask.enabled));
        }
    }

    [Fact]
    public void TrainJoltsUpThenDownAndRestarts()
    {
        GameObject anna = new GameObject("AnnaSecondPart");
        Sound inside = add<Sound>("InsideTrain");
        Sound tadam = add<Sound>("TrainTadam");
        KickStarter.player = add<Player>("Player");
        RepeatedChange train = add<RepeatedChange>("train");
        (train.isMain, train.amplitude, train.timeLapse, train.type) = (true, 5, 1, RepeatedChange.changeType.TrainMoving);

        // With a time lapse of 1, by 1.1 s the window and AnnaSecondPart are expected 0.1 up, with
        // one tadam played, volume 0.1 and scale locked; by 1.3 s all is back at volume 0.5, and
        // by 2.3 s a second jolt comes.
        runUntil(1.1f);
        Assert.Equal((0.1f, 0.1f, 0.1f, 1, true), (train.transform.position.y, anna.transform.position.y, inside.volume, tadam.plays, KickStarter.player.lockScale));
        runUntil(1.3f);
        Assert.Equal((0f, 0f, 0.5f, 1, false), (train.transform.position.y, anna.transform.position.y, inside.volume, tadam.plays, KickStarter.player.lockScale));
        runUntil(2.3f);
        Assert.Equal((0.1f, 2), (train.transform.position.y, tadam.plays));
    }

    [Fact]
    public void FaultyLightBlinksThenGoesOffAndRestarts()
    {
        SpriteRenderer light = add<SpriteRenderer>("lamp");
        RepeatedChange change = light.gameObject.AddComponent<RepeatedChange>();
        (change.timeLapse, change.type) = (1, RepeatedChange.changeType.LightProblem);
        (int on, int off) run(float until)
        {
            int on = 0, off = 0;
            while (Time.time < until)
            {
                Engine.Frame(0.001f);
                _ = light.enabled ? on++ : off++;
            }
            return (on, off);
        }

        // A zero-step frame runs Start at time 0 before counting begins.
        Engine.Frame(0);
        Assert.Equal(0, run(1.299f).off);
        // Between 1.299 and 1.599 s the lamp is expected to blink, off in 10 to 70 of about 300
        // frames; from 1.76 to 3.04 s it should stay fully off, and it should come back on by 3.34
        // s.
        Assert.InRange(run(1.599f).off, 10, 70);
        run(1.76f);
        Assert.Equal(0, run(3.04f).on);
        Assert.NotEqual(0, run(3.34f).on);
    }

    [Fact]
    public void ShaderGetsTheAnimatedValueEveryFrame()
    {
        SpriteRenderer glow = add<SpriteRenderer>("glow");
        ShaderFloatAnimator animator = glow.gameObject.AddComponent<ShaderFloatAnimator>();
        (animator._shaderVariable, animator._value) = ("_Glow", 0.5f);

        runUntil(0.1f);
        Assert.Equal(0.5f, glow.material.GetFloat(Shader.PropertyToID("_Glow")));
        animator._value = 0.7f;
        runUntil(0.2f);
        Assert.Equal(0.7f, glow.material.GetFloat(Shader.PropertyToID("_Glow")));
    }

    /// <summary>
    /// The "Inventaire" menu and a drag button over it, the mouse held on the right half
    /// </summary>
    private static (MenuButton, MenuButton, DragDropInventoryButton) inventory()
    {
        MenuButton left = new MenuButton { title = "ShiftLeft" };
        MenuButton right = new MenuButton { title = "ShiftRight" };
        // PlayerMenus.menus and KickStarter.playerInput are static and Engine.Reset leaves them
        // alone, so each call replaces both, dropping buttons from earlier tests.
        PlayerMenus.menus = new() { new Menu { title = "Inventaire", elements = { left, right } } };
        KickStarter.playerInput = new PlayerInput { dragState = DragState.Inventory, mouseState = MouseState.HeldDown, mousePosition = new Vector2(1000, 500) };
        DragDropInventoryButton drag = add<DragDropInventoryButton>("DragRight");
        typeof(DragDropInventoryButton).GetField("uiButton", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(drag, drag.gameObject.AddComponent<Button>());
        return (left, right, drag);
    }
}
