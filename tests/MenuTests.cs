/*
 * Covers the menu-side scenes: the intro and exit dialog of scene 0, level selection in scene 1,
 * exercise choice in scene 2, and the loading scene that forwards to a numbered scene. Each test
 * opens a scene by number, drives it with frames, keys and messages sent to ScriptObject, and
 * reads what the scene's script leaves in PlayerPrefs, GameManager.Instance and its components.
 * Links that a button opens are read from console lines prefixed with [url], which Output
 * captures.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Menu_intro_enables_the_buttons_last_and_play_ends_in_level_selection()
    {
        Open(0);
        // After 400 frames the play button is still off; by frame 560 the background has faded to
        // zero alpha and all three buttons are on, so the buttons come last.
        Host.RunFrames(400);
        Assert.False(Get<tk2dButton>("play_but").enabled);
        Host.RunFrames(160);
        Assert.True(Get<SpriteRenderer>("b_bg").color.a <= 0);
        Assert.All(new[] { "play_but", "rate_us", "more_but" }, n => Assert.True(Get<tk2dButton>(n).enabled));
        Assert.Equal(3.097679f, Find("play_but").transform.position.x, 3);
        // The rate button's store link is written to the console within half a second, and Output
        // catches it.
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=", Output(() => { Send("rate_us_but"); Seconds(0.5f); }));
        Send("play_but_fun");
        Seconds(0.5f);
        // Thirty-one frames for half a second plus two more let the level selection scene load and
        // start.
        Host.RunFrames(2);
        Assert.NotNull(Script<LevelSelection>());
    }

    [Fact]
    public void Exit_dialog_opens_tinted_hiding_the_buttons_and_No_restores_them_and_Yes_quits()
    {
        Open(0);
        var exit = Script<ExitPopUp>();
        // Escape opens the dialog with a tint taken from arrayOfColors and hides all three
        // main-page buttons.
        Commands.Key(KeyCode.Escape);
        Assert.True(exit.ExitPopBg.activeSelf);
        Assert.Contains(exit.ExitPopBg.GetComponent<Image>().color, exit.arrayOfColors);
        Assert.False(exit.playOfMainPage.activeSelf || exit.rateOfMainPage.activeSelf || exit.moreFunOfMainPage.activeSelf);
        Assert.Contains("[url] " + exit.RateUs_Android, Output(() => Send("rateButton")));
        Assert.Contains("[url] " + exit.MoreFun_Android, Output(() => Send("moreFunButton")));
        Send("NoButton");
        Assert.False(exit.ExitPopBg.activeSelf);
        Assert.True(exit.playOfMainPage.activeSelf && exit.rateOfMainPage.activeSelf && exit.moreFunOfMainPage.activeSelf);
        // The Yes button's effect is checked through the Application.quit flag.
        Send("YesButton");
        Assert.True(Application.quit);
    }

    [Fact]
    public void Held_escape_keeps_one_tint()
    {
        Open(0);
        var image = Script<ExitPopUp>().ExitPopBg.GetComponent<Image>();
        // Escape is held over 21 frames; the tint chosen on the first frame must not be picked
        // again while the key stays down.
        Input.Hold(KeyCode.Escape);
        Host.RunFrame();
        var tint = image.color;
        Host.RunFrames(20);
        Assert.Equal(tint, image.color);
    }

    [Fact]
    public void First_run_unlocks_one_level_and_the_chosen_level_unlocks_that_many_exercises()
    {
        Open(1);
        // With nothing saved, opening level selection stores level 1: button 0 is interactable
        // with its image off, and button 1 is locked with its image on.
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        var sel = Script<LevelSelection>();
        Assert.True(sel.levelbutton[0].interactable && !sel.images[0].enabled);
        Assert.False(sel.levelbutton[1].interactable || !sel.images[1].enabled);
        // Choosing level 3 unlocks the first three exercises and shows the image only on the
        // fourth.
        Send("nextbuttonFun", 3);
        Seconds(1.5f);
        Host.RunFrames(2);
        var pick = Script<excerxise_sel>();
        Assert.Equal(new[] { true, true, true, false }, pick.exc_sel_btns.Take(4).Select(b => b.interactable));
        Assert.Equal(new[] { false, false, false, true }, pick.exc_sel_imgs.Take(4).Select(i => i.enabled));
    }

    [Fact]
    public void Saved_level_unlocks_that_many_nextbuttonFun2_keeps_the_count_and_escape_goes_back()
    {
        PlayerPrefs.SetInt("level", 4);
        // With SelectionbuttonActive at 2, nextbuttonFun2 keeps that count, so two exercises
        // unlock.
        GameManager.Instance.SelectionbuttonActive = 2;
        Open(1);
        Assert.Equal(4, Script<LevelSelection>().levelbutton.Count(b => b.interactable));
        Send("nextbuttonFun2");
        Seconds(1.5f);
        Host.RunFrames(2);
        Assert.Equal(2, Script<excerxise_sel>().exc_sel_btns.Count(b => b.interactable));
        // Escape steps back one scene per press: exercise choice to level selection, then to the
        // main menu.
        Commands.Key(KeyCode.Escape);
        Host.RunFrame();
        Assert.NotNull(Script<LevelSelection>());
        Commands.Key(KeyCode.Escape);
        Host.RunFrame();
        Assert.NotNull(Script<mainMenu_1>());
    }

    [Fact]
    public void Chosen_exercise_is_the_one_that_the_exercise_scene_shows()
    {
        // Nine exercises are unlocked so index 7 can be chosen; excerciseOpen(7) must leave
        // exactly whxih_shouldon[7] active.
        GameManager.Instance.SelectionbuttonActive = 9;
        Open(2);
        Send("excerciseOpen", 7);
        Host.RunFrames(3);
        var ex = Script<Exercise>();
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 9).Where(i => ex.whxih_shouldon[i].activeSelf));
        // After the intro and 4.5 seconds more, the run button is shown while the scrollbar and
        // cycle button stay hidden.
        Seconds(1.7f + 4.5f);
        Assert.True(ex.run_button.activeSelf);
        Assert.False(ex.myScroolbar.activeSelf || ex.cycle_button.activeSelf);
        Commands.Key(KeyCode.Escape);
        Host.RunFrame();
        Assert.NotNull(Script<excerxise_sel>());
    }

    [Fact]
    public void Loading_scene_ends_in_the_scene_numbered()
    {
        var scripts = new[] { typeof(mainMenu_1), typeof(LevelSelection), typeof(excerxise_sel), typeof(Exercise), typeof(spacharacter_7), typeof(dance_cahracter), typeof(makeover) };
        for (int n = 0; n < scripts.Length; n++)
        {
            // Scene numbers 0 to 6 match the script types in the array in order; two frames after
            // LoadingScene loads, the forwarded scene's ScriptObject must carry the matching first
            // MonoBehaviour.
            LoadingScene.SceneNumber = n;
            SceneManager.LoadScene("LoadingScene");
            Host.RunFrames(2);
            Assert.Equal(scripts[n], Find("ScriptObject").Components.OfType<MonoBehaviour>().First().GetType());
        }
    }
}
