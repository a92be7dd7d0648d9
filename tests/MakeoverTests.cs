/*
 * Drives the makeover scene (scene 6) through its item grids, body-part choices and next button,
 * then follows the body into the award scene and on to level selection. Begin opens the scene and
 * waits out its intro before handing back the scene's makeover script. ToAward builds on Begin by
 * sending _nextFun and waiting for the scene change. Tests that depend on a saved level set it in
 * PlayerPrefs before opening anything.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ralsanix;
using Xunit;

public class MakeoverTests : GameTest
{
    /// <summary>
    /// Opens scene 6 and waits about 2.7 seconds of frames, which Seconds turns into ceil(s*60)+1
    /// frames, so the intro is over before any input. Returns the first makeover component found on
    /// any object.
    /// </summary>
    static makeover Begin()
    {
        Open(6);
        Seconds(1.7f + 1);
        return Script<makeover>();
    }

    // Makeover's next carries the body under Empty into the award scene.
    static void ToAward()
    {
        Begin();
        Send("_nextFun");
        // Half a second is ceil(30)+1 = 31 frames; the three extra frames give the loaded award
        // scene its first updates before callers look anything up.
        Seconds(0.5f);
        Host.RunFrames(3);
    }

    [Fact]
    public void Makeover_items_change_the_body_and_next_carries_it_into_the_award()
    {
        var m = Begin();
        Assert.True(Get<Button>("lgb_8").enabled);
        // Category 3 opens grid index 2; three seconds (181 frames) cover the slide so its settled
        // x position can be checked.
        m.grid_selection(3);
        Seconds(3);
        Assert.True(m.grid_arary[2].activeSelf && m.right_grid.activeSelf);
        Assert.Equal(-378, m.grid_arary[2].transform.localPosition.x, 3);
        // Shoe 2 swaps the left shoe sprite and also moves the body to a fixed height.
        Send("_shoeSelection", 2);
        Seconds(0.5f);
        Assert.Equal("shoe 2", Get<SpriteRenderer>("left_S").sprite.name);
        Assert.Equal(14.5f, Find("body").transform.localPosition.y, 3);
        Send("_blushSelection", 1);
        // Twenty stay events bring the right blush to full alpha, while the untouched left side
        // stays at zero.
        for (int i = 0; i < 20; i++) Commands.Trigger("blish_col", "right_blush", "stay");
        Assert.Equal(1, Get<SpriteRenderer>("right_blush").color.a, 3);
        Assert.Equal(0, Get<SpriteRenderer>("left_blush").color.a);
        Send("_lipSelection", 2);
        // One enter turns on only mask 7; its neighbour 8 stays off, so each mask answers just its
        // own trigger.
        Commands.Trigger("lip_col", "Lip_msk (7)", "enter");
        Assert.True(Get<SpriteMask>("Lip_msk (7)").enabled);
        Assert.False(Get<SpriteMask>("Lip_msk (8)").enabled);
        Send("_nextFun");
        Seconds(0.5f);
        Host.RunFrames(3);
        Assert.NotNull(Script<last_scene>());
        // After next, Empty sits under Main in the award scene, still wears shoe 2 and has no
        // BgSoundScript.
        Assert.Same(Find("Main").transform, Find("Empty").transform.parent);
        Assert.Equal("shoe 2", Get<SpriteRenderer>("left_S").sprite.name);
        Assert.Null(Get<BgSoundScript>("Empty"));
    }

    [Fact]
    public void Tapping_the_open_category_does_nothing_and_another_swaps_the_grids()
    {
        var m = Begin();
        Send("grid_selection", 1);
        Seconds(3);
        Send("_pantSelection", 1);
        Seconds(0.5f);
        var scale = Find("body").transform.localScale;
        // Sending the category that is already open must leave the scale the pants gave the body
        // and keep the right grid shown.
        Send("grid_selection", 1);
        Seconds(0.5f);
        Assert.Equal(scale, Find("body").transform.localScale);
        Assert.True(m.right_grid.activeSelf);
        // A different category hides the right grid at once; after one second the old grid is off
        // and the new one on, and the right grid is back within two more seconds.
        Send("grid_selection", 2);
        Assert.False(m.right_grid.activeSelf);
        Seconds(1);
        Assert.False(m.grid_arary[0].activeSelf);
        Assert.True(m.grid_arary[1].activeSelf);
        Seconds(2);
        Assert.True(m.right_grid.activeSelf);
    }

    [Fact]
    public void Award_medal_then_trophy_then_home_adds_a_level_after_an_ad()
    {
        PlayerPrefs.SetInt("level", 1);
        ToAward();
        Seconds(1.7f);
        Assert.True(Get<BoxCollider>("Medal123").enabled);
        // While the medal's collider is on its scale changes over 0.2 seconds; after _medalWear
        // the scale holds still.
        var pulse = Find("Medal123").transform.localScale;
        Seconds(0.2f);
        Assert.NotEqual(pulse, Find("Medal123").transform.localScale);
        Send("_medalWear");
        var medal = Find("Medal123").transform.localScale;
        Seconds(0.3f);
        Assert.Equal(medal, Find("Medal123").transform.localScale);
        Assert.True(Get<SpriteRenderer>("b_3").enabled && Get<BoxCollider>("tropy123").enabled);
        Send("_tropyHand");
        Seconds(1);
        Assert.True(Get<SpriteRenderer>("tropy").enabled && Get<Animator>("left_shou").enabled);
        Assert.True(Get<tk2dButton>("home_btn").enabled);
        Send("home_btn");
        // Home counts one ad and raises the saved level from 1 to 2 right away; three frames later
        // level selection shows two interactable buttons and Empty is gone.
        Assert.Equal(1, DorbeVan.adsShown);
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Host.RunFrames(3);
        Assert.Equal(2, Script<LevelSelection>().levelbutton.Count(b => b.interactable));
        Assert.Null(Find("Empty"));
    }

    [Fact]
    public void Escape_in_the_award_adds_a_level_without_an_ad()
    {
        ToAward();
        // Escape reaches level selection without counting an ad, and the saved level stays at 1.
        Commands.Key(KeyCode.Escape);
        Host.RunFrame();
        Assert.Equal(0, DorbeVan.adsShown);
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.NotNull(Script<LevelSelection>());
    }
}
