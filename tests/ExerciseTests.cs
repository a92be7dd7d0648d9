/*
 * Drives the exercise scene (scene 3), with GameManager.Instance.exc_sel choosing the exercise.
 * Begin waits out the opening, then the tests press or slide the machine controls. They check the
 * result windows, the health bar and, through Stars, how many of star_1 to star_3 are lit.
 * window_1 is the win window and window_2 the failed one.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExerciseTests : GameTest
{
    // The fade, the half-second wait and the four-second countdown.
    static void Begin(int exercise)
    {
        GameManager.Instance.exc_sel = exercise;
        Open(3);
        Seconds(1.7f + 4.5f);
    }

    static void Stars(int lit)
    {
        // Star a must be lit exactly when a <= lit, so Stars(2) wants star_1 and star_2 on and
        // star_3 off.
        for (int a = 1; a <= 3; a++) Assert.Equal(a <= lit, Get<SpriteRenderer>("star_" + a).enabled);
    }

    [Fact]
    public void Scrollbar_exercise_counts_down_and_a_full_bar_wins_three_stars()
    {
        GameManager.Instance.exc_sel = 0;
        Open(3);
        Seconds(2.2f);
        Assert.True(Get<Animator>("COUNTDOWNANIME").enabled);
        Commands.Send("COUNTDOWNANIME", "count_3");
        Commands.Send("COUNTDOWNANIME", "count_go");
        Assert.True(Get<AudioSource>("count_3").isPlaying && Get<AudioSource>("count_G").isPlaying);
        Seconds(4);
        var ex = Script<Exercise>();
        // Slides through 0, 0.1 up to 0.9 and round again, for as long as the exercise keeps the
        // bar shown.
        for (int i = 0; ex.myScroolbar.activeSelf; i++) Commands.Slide("myScroolbar", i % 10 / 10f);
        Assert.Equal(ex.myScroolbar.GetComponent<Scrollbar>().value, Get<Animator>("pose (0)").normalizedTime);
        Assert.True(ex.window_1.activeSelf && ex.black_screen.activeSelf);
        Seconds(1.5f);
        Stars(3);
        Assert.True(Get<SpriteRenderer>("text (1)").enabled);
        // Each result button is pressed in turn; after a message that leaves the exercise, Open(3)
        // comes back so that the next button is there to press.
        foreach (var (message, scene) in new[] { ("_resetFun", typeof(Exercise)), ("_homePage", typeof(excerxise_sel)), ("_nextFun", typeof(spacharacter_7)) })
        {
            Send(message);
            Host.RunFrames(3);
            Assert.Contains(Find("ScriptObject").Components, c => c.GetType() == scene);
            if (scene != typeof(Exercise)) Open(3);
        }
    }

    [Fact]
    public void Win_with_thirty_seconds_left_shows_two_stars_and_stops_the_timer()
    {
        Begin(7);
        Seconds(25);
        Send("_runningMachineStart");
        Assert.True(Get<Animator>("Character (4)").enabled && Get<AudioSource>("gym_sound").isPlaying);
        Seconds(10);
        var ex = Script<Exercise>();
        Assert.True(ex.window_1.activeSelf);
        Assert.False(ex.run_button.activeSelf || Get<Animator>("Character (4)").enabled || Get<Animator>("lines").enabled);
        Stars(2);
        string left = ex._Time.text;
        // A minute more proves the timer stopped at the win: no failed window appears and the time
        // text is unchanged.
        Seconds(60);
        Assert.False(ex.window_2.activeSelf);
        Assert.Equal(left, ex._Time.text);
    }

    [Fact]
    public void Time_out_with_the_run_held_shows_the_failed_window_alone()
    {
        Begin(7);
        // Starting at 55 seconds leaves too little time, so the same 10 seconds of running that
        // won from 25 end in a time out.
        Seconds(55);
        Send("_runningMachineStart");
        Seconds(10);
        var ex = Script<Exercise>();
        Assert.True(ex.window_2.activeSelf);
        Assert.False(ex.window_1.activeSelf || ex.run_button.activeSelf || Get<Animator>("Character (4)").enabled);
        Assert.True(ex.health_bar.fillAmount < 1);
    }

    [Fact]
    public void Cycle_stops_when_released_and_a_late_win_gets_one_star()
    {
        Begin(8);
        var ex = Script<Exercise>();
        Assert.True(ex.cycle_button.activeSelf);
        Send("_cycleMachineStart");
        Seconds(1);
        Send("_cycleMachineStop");
        float fill = ex.health_bar.fillAmount;
        Seconds(40);
        Assert.Equal(fill, ex.health_bar.fillAmount);
        Send("_cycleMachineStart");
        Seconds(9);
        Assert.True(ex.window_1.activeSelf);
        Assert.False(Get<Animator>("Character (5)").enabled);
        Stars(1);
        Assert.True(Get<SpriteRenderer>("text (3)").enabled);
    }
}
