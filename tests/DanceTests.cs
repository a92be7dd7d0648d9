/*
 * Plays the dance scene through its messages. Decorate opens scene 5 and dresses the club, and
 * Press sets the height of mid_btn and sends _playDance. The tests read dance_count, which starts
 * at 1 and rises by one per hit, and not_dance_count, the attempts left, which falls by one per
 * press. Decorate must run first, since Press and the messages need the dance floor open.
 */
using UnityEngine;
using Xunit;

public class DanceTests : GameTest
{
    // A DJ, a floor and lights, then the dance floor opens with ten attempts.
    static dance_cahracter Decorate()
    {
        Open(5);
        Seconds(1.8f);
        var d = Script<dance_cahracter>();
        Assert.True(d.view1.activeSelf);
        Send("_changeDJ", 1);
        Send("_openFloors");
        Send("_changeFloor", 2);
        Send("_lightsOpen");
        Send("_changelights", 3);
        Send("_danceOpen");
        Assert.Equal(new[] { "dj 2", "floor 2" }, new[] { Get<SpriteRenderer>("club_dj").sprite.name, Get<SpriteRenderer>("club_floor").sprite.name });
        Assert.True(d.lights[2].activeSelf && d.start_dance.activeSelf && d.dances_list[0].activeSelf && !d.dances_list[1].activeSelf);
        return d;
    }

    static void Press(float y)
    {
        Find("mid_btn").transform.localPosition = new Vector3(0, y, 0);
        Send("_playDance");
        Seconds(3);
    }

    [Fact]
    public void Six_hits_show_reset_and_next_and_next_ends_in_the_makeover()
    {
        var d = Decorate();
        for (int i = 0; i < 6; i++) Press(-2.56f);
        Assert.Equal(7, d.dance_count);
        Assert.False(d.start_dance.activeSelf);
        Assert.True(Get<tk2dButton>("reset_btn").enabled && Get<tk2dButton>("next_btn").enabled);
        Send("_nextFun");
        Host.RunFrames(3);
        Assert.NotNull(Script<makeover>());
    }

    [Fact]
    public void Hit_window_and_attempts_decide_the_dance()
    {
        var d = Decorate();
        // These are the two ends of the hit window: -2.000 and -2.754 count, taking dance_count
        // from 1 to 3, while -1.99 and -2.76, just outside, add nothing.
        Press(-2.000f);
        Press(-2.754f);
        Assert.Equal(3, d.dance_count);
        Press(-1.99f);
        Press(-2.76f);
        Assert.Equal(3, d.dance_count);
        Assert.Equal(6, d.not_dance_count);
        Assert.True(Get<AudioSource>("ouch").isPlaying && d.dances_list[2].activeSelf);
        // Six misses use up the last six attempts, which ends the dance as a failure.
        for (int i = 0; i < 6; i++) Press(-1);
        Assert.True(d.dropthusCha1.activeSelf);
        Assert.False(d.start_dance.activeSelf || d.dances_list[2].activeSelf);
        Assert.True(Get<tk2dButton>("reset_btn").enabled && !Get<tk2dButton>("next_btn").enabled);
    }

    [Fact]
    public void Dance_completed_uses_up_an_attempt_and_fails_when_none_is_left()
    {
        var d = Decorate();
        // Ten completions use all ten attempts but the dance stays open; the eleventh, with none
        // left, closes it.
        for (int i = 0; i < 10; i++) Commands.Send("start_dance", "_danceCompleted");
        Assert.Equal(0, d.not_dance_count);
        Assert.True(d.start_dance.activeSelf);
        Commands.Send("start_dance", "_danceCompleted");
        Assert.Equal(0, d.not_dance_count);
        Assert.False(d.start_dance.activeSelf);
        Assert.True(d.dropthusCha1.activeSelf);
        Send("_resetFun");
        Host.RunFrames(3);
        Assert.Equal(1, Script<dance_cahracter>().dance_count);
    }
}
