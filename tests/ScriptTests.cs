/*
 * Tests the four scene scripts through the engine classes: each test builds objects, then drives
 * Engine.Frame or calls a menu method by reflection, and checks animator, transform, texture
 * offset, quality level, audio and PlayerPrefs. The constructor clears the shared static state
 * (scene list, pending calls, time and the prefs file) and presets quality 5 and paused sound. As
 * a result, each case starts from known values. Menu fills the menu's public fields the same way
 * the example does. AssertMenu turns three choice numbers into the expected toggles, buttons and
 * pause flag.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one class, so the tests run one at a time.
public class ScriptTests {
    public ScriptTests() {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        // These presets are what AssertMenu expects when a choice is 0, so a row that leaves
        // quality at 5 or sound paused passes only if the script did not touch them.
        QualitySettings.SetQualityLevel(5);
        AudioListener.pause = true;
    }

    static chnagequality Menu() {
        var menu = new GameObject("menu").AddComponent<chnagequality>();
        foreach (var field in typeof(chnagequality).GetFields()) {
            field.SetValue(menu, field.FieldType == typeof(Toggle) ? new Toggle() : new GameObject(field.Name));
        }
        return menu;
    }

    // Outside 1 to 3: as placed, sound paused, both buttons shown, no toggle on.
    static void AssertMenu(chnagequality menu, int sound, int quality, int controls, int level) {
        // For sound 1 this expects (true, true, false), meaning paused, the on button shown and
        // the off button hidden; sound 2 expects (false, false, true); any other value matches
        // sound 1 except that both buttons stay shown.
        Assert.Equal((sound != 2, sound != 2, sound != 1), (AudioListener.pause, menu.soundonbtn.activeSelf, menu.soundoffbtn.activeSelf));
        Toggle[] toggles = { menu.low, menu.simple, menu.high, menu.SteerOption, menu.ButtonOption, menu.TiltOption };
        for (int i = 0; i < 6; i++) {
            // The first three toggles follow quality and the last three follow controls, and i % 3
            // + 1 maps positions to choices 1 to 3. For example, controls 2 makes ButtonOption (i
            // = 4) on and not interactable, while SteerOption and TiltOption stay off and
            // interactable.
            bool chosen = (i < 3 ? quality : controls) == i % 3 + 1;
            Assert.Equal((chosen, !chosen), (toggles[i].isOn, toggles[i].interactable));
        }
        Assert.Equal(level, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void AnimationChangesEveryEightSecondsAndIdleReturns() {
        var player = new GameObject("player");
        var animator = player.AddComponent<Animator>();
        var anim = player.AddComponent<ChangeAnimations>().anim = new[] { new RuntimeAnimatorController(), new RuntimeAnimatorController() };
        var played = new List<(float, RuntimeAnimatorController)>();
        while (Time.time < 16) {
            Engine.Frame(0.25f);
            // The controller is cleared after every frame, so only frames where the script
            // assigned one are recorded; 0.25 s frames give times 0.25 up to 16.
            if (animator.runtimeAnimatorController != null) played.Add((Time.time, animator.runtimeAnimatorController));
            animator.runtimeAnimatorController = null;
        }
        // The script must assign exactly at 5, 8, 13 and 16 s, and the assignment at 8 s must be
        // the same object as anim[0].
        Assert.Equal(new[] { 5f, 8, 13, 16 }, played.Select(p => p.Item1));
        Assert.Same(anim[0], played[1].Item2);
    }

    [Fact]
    public void ObjectTurnsAboutYAt100DegreesASecond() {
        var cube = new GameObject("cube");
        cube.AddComponent<ObjectRotation>().RotationObject = cube;
        while (Time.time < 2) Engine.Frame(0.25f);
        // Eight frames of 0.25 s at 100 degrees a second add 25 each, so the total is 200 on y;
        // both values are exact in float, so plain equality holds.
        Assert.Equal(new Vector3(0, 200, 0), cube.transform.eulerAngles);
    }

    [Fact]
    public void TextureOffsetIsTimeTimesScrollSpeeds() {
        var road = new GameObject("road");
        var material = road.AddComponent<Renderer>().material;
        road.AddComponent<textureOffset>().scrollSpeedY = 0.25f;
        while (Time.time < 4) Engine.Frame(0.25f);
        // At time 4 the y offset is 4 × 0.25 = 1, and the expected x of 2 needs the script's own x
        // speed to be 0.5.
        Assert.Equal(new Vector2(2, 1), material.GetTextureOffset("_MainTex"));
    }

    [Theory]
    [InlineData("soundoff", 1, 0, 0, 5)]
    [InlineData("soundon", 2, 0, 0, 5)]
    [InlineData("lowtoggle", 0, 1, 0, 0)]
    [InlineData("simpletoggle", 0, 2, 0, 2)]
    [InlineData("hightoggle", 0, 3, 0, 4)]
    [InlineData("SteeringOptionClicked", 0, 0, 1, 5)]
    [InlineData("ButtonsOptionClicked", 0, 0, 2, 5)]
    [InlineData("TiltOptionClicked", 0, 0, 3, 5)]
    public void ChoiceIsAppliedAndSaved(string button, int sound, int quality, int controls, int level) {
        var menu = Menu();
        var click = new GameObject("buttonclick").AddComponent<AudioSource>();
        typeof(chnagequality).GetMethod(button).Invoke(menu, null);
        AssertMenu(menu, sound, quality, controls, level);
        // Only the three control choices are expected to play the buttonclick sound.
        Assert.Equal(controls > 0, click.isPlaying);
        // Keys that were never saved read as 0 here. For example, hightoggle must save
        // selectedQuality 3 and set level 4, while sound and Controls read 0.
        Assert.Equal(new[] { sound, quality, controls }, new[] { "sound", "selectedQuality", "Controls" }.Select(k => PlayerPrefs.GetInt(k, 0)));
    }

    [Theory]
    [InlineData(1, 1, 1, 0)]
    [InlineData(2, 3, 3, 4)]
    [InlineData(7, 0, 4, 5)]
    public void StartRestoresSavedChoices(int sound, int quality, int controls, int level) {
        PlayerPrefs.SetInt("sound", sound);
        PlayerPrefs.SetInt("selectedQuality", quality);
        PlayerPrefs.SetInt("Controls", controls);
        var menu = Menu();
        // A zero frame runs Start without moving time. In the row 7, 0, 4 every saved value is out
        // of range, so the menu must show paused sound, no toggle on and quality left at 5.
        Engine.Frame(0);
        AssertMenu(menu, sound, quality, controls, level);
    }

    [Fact]
    public void StartWithNothingSavedTakesDefaultsAndSavesControls() {
        var menu = Menu();
        Engine.Frame(0);
        // With nothing saved, the defaults expected are sound 2 (unpaused), quality 2 at level 2,
        // and controls 2.
        AssertMenu(menu, 2, 2, 2, 2);
        Assert.Equal(2, PlayerPrefs.GetInt("Controls", 0));
    }
}
