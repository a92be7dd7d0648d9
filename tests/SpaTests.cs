/*
 * Walks the spa scene (scene 4) through its chain of treatments: soap, sponge, shower and towel,
 * three face masks, tweezers and pimple popper, and the next button into the dance scene. Each
 * stage unlocks when a counter reaches its count, so the tests feed triggers with Touch, one enter
 * per numbered object, or Rub, repeated stay events until an object's collider turns off. Progress
 * between masks lives in the statics spacharacter_col_7.mask_done_face and check_masks, which the
 * base constructor resets to 1 and false. The towel reads them to choose what is offered next.
 */
using UnityEngine;
using Xunit;

public class SpaTests : GameTest
{
    /// <summary>
    /// Reads the static mask stage; the towel test writes it directly to jump between stages.
    /// </summary>
    static int Mask => spacharacter_col_7.mask_done_face;

    // The shower fills the 16 drops, then the towel dries them.
    static void ShowerAndTowel()
    {
        // One second lets the shower become usable before the drops are rubbed.
        Seconds(1);
        Rub("sh_col", "water_drop", 1, 16);
        Assert.True(Get<BoxCollider>("back_towel").enabled);
        Rub("back_towel", "water_drop", 1, 16);
    }

    [Fact]
    public void Spa_runs_from_the_soap_to_the_next_button()
    {
        Open(4);
        Seconds(1.7f);
        var start = Find("bottle13").transform.position;
        // Dragging moves the bottle to x 1; the tenth soap touch puts it back at its start and
        // removes its Drag1 component.
        Commands.Drag("bottle13", 1, 2);
        Assert.Equal(1, Find("bottle13").transform.position.x);
        Touch("bottleCollider", "soap", 1, 10);
        Assert.Equal(start, Find("bottle13").transform.position);
        Assert.Null(Get<Drag1>("bottle13"));
        // All 68 bubbles are rubbed; Rub gives each one up to 50 stay events to switch its
        // collider off.
        Rub("spunge", "bubble", 1, 68);
        ShowerAndTowel();
        Assert.True(Get<tk2dButton>("bottle").enabled);

        Send("bottleSelected", 1);
        Seconds(1.2f);
        // 165 mask pieces finish the first mask and move the stage from 1 to 2.
        Touch("charcol1", "maskD", 1, 165);
        Assert.Equal(2, Mask);
        ShowerAndTowel();
        Assert.True(Get<tk2dButton>("bottle_straberry").enabled);

        Send("bottleSelected", 2);
        Seconds(1.4f);
        Touch("strawcol", "maskD", 1, 165);
        Assert.True(Find("fruit_grid").activeSelf);
        // Fruit choice 2 sets the face sprite directly; the mask is then washed and dried like the
        // others.
        Send("fruitFaceApply", 2);
        Assert.Equal("facefruit 2", Get<SpriteRenderer>("c").sprite.name);
        ShowerAndTowel();
        Seconds(3);
        Assert.True(Find("LOOK_2_THINGS").activeSelf);
        Assert.True(Get<BoxCollider>("teewzer").enabled);

        Commands.Drag("teewzer", 0, 1);
        Touch("twexerCol", "eyebrow", 1, 20);
        Commands.Drag("pipmple_pop", 0, 1);
        Touch("pimpCol", "pimple", 1, 10);
        Seconds(1);
        // After the last pimple and a second of movement, the next button is checked at x 4.13.
        Assert.Equal(4.13f, Find("next_btn").transform.localPosition.x);
        Send("nextFun");
        Seconds(0.5f);
        Host.RunFrames(2);
        Assert.NotNull(Script<dance_cahracter>());
    }

    [Fact]
    public void Towel_offers_the_next_treatment_by_mask_done_face_and_check_masks()
    {
        Open(4);
        var towel = Find("back_towel");
        // towelOff is called directly: at stage 1 it offers the first bottle, at stage 2 the
        // strawberry bottle.
        towel.SendMessage("towelOff");
        Assert.True(Get<tk2dButton>("bottle").enabled);
        spacharacter_col_7.mask_done_face = 2;
        towel.SendMessage("towelOff");
        Assert.True(Get<tk2dButton>("bottle_straberry").enabled);
        spacharacter_col_7.mask_done_face = 4;
        // Stage 4 with check_masks set moves to 5, clears the flag and enables the tweezers and
        // eyebrow colliders without showing LOOK_2_THINGS; one more call wraps the stage back to 1
        // and moves the next button within a second.
        spacharacter_col_7.check_masks = true;
        towel.SendMessage("towelOff");
        Assert.Equal(5, Mask);
        Assert.False(spacharacter_col_7.check_masks);
        Assert.True(Get<BoxCollider>("teewzer").enabled && Get<BoxCollider>("eyebrow (20)").enabled);
        Assert.False(Script<spacharacter_7>().LOOK_2_THINGS.activeSelf);
        towel.SendMessage("towelOff");
        Assert.Equal(1, Mask);
        Seconds(1);
        Assert.Equal(4.13f, Find("next_btn").transform.localPosition.x);
    }

    [Fact]
    public void Each_counter_completes_at_its_count_once()
    {
        Open(4);
        Seconds(1.7f);
        // Nine soap touches leave the sponge off and the tenth enables it; a repeat enter on soap
        // (1) then returns false.
        Touch("bottleCollider", "soap", 1, 9);
        Assert.False(Get<BoxCollider>("spunge").enabled);
        Touch("bottleCollider", "soap", 10, 10);
        Assert.True(Get<BoxCollider>("spunge").enabled);
        Assert.False(Commands.Trigger("bottleCollider", "soap (1)", "enter"));
        // Sixty-seven of 68 bubbles leave the shower off after a second; the last one turns it on.
        Rub("spunge", "bubble", 1, 67);
        Seconds(1);
        Assert.False(Get<BoxCollider>("sh_col").enabled);
        Rub("spunge", "bubble", 68, 68);
        Seconds(1);
        Assert.True(Get<BoxCollider>("sh_col").enabled);
        Rub("sh_col", "water_drop", 1, 15);
        Assert.False(Get<BoxCollider>("back_towel").enabled);
        Rub("sh_col", "water_drop", 16, 16);
        Assert.True(Get<BoxCollider>("back_towel").enabled);

        Send("bottleSelected", 3);
        Seconds(1.6f);
        // The orange mask ignores 164 pieces; the 165th sets the stage to 4, raises check_masks,
        // re-enables maskD (1) and turns orgcol off.
        Touch("orgcol", "maskD", 1, 164);
        Assert.False(spacharacter_col_7.check_masks);
        Touch("orgcol", "maskD", 165, 165);
        Assert.Equal(4, Mask);
        Assert.True(spacharacter_col_7.check_masks);
        Assert.True(Get<BoxCollider>("maskD (1)").enabled);
        Assert.False(Get<BoxCollider>("orgcol").enabled);

        // The eyebrow colliders are switched on directly, as the stage-4 towel does.
        for (int i = 1; i <= 20; i++) ralsanix.elnerex.col_on("eyebrow (" + i + ")");
        Touch("twexerCol", "eyebrow", 1, 19);
        Assert.False(Get<BoxCollider>("pimpCol").enabled);
        Touch("twexerCol", "eyebrow", 20, 20);
        Assert.True(Get<BoxCollider>("pimpCol").enabled);
        // Nine pimples leave the next button at x 8; the tenth moves it to 4.13.
        Touch("pimpCol", "pimple", 1, 9);
        Seconds(1);
        Assert.Equal(8, Find("next_btn").transform.localPosition.x);
        Touch("pimpCol", "pimple", 10, 10);
        Seconds(1);
        Assert.Equal(4.13f, Find("next_btn").transform.localPosition.x);
    }

    [Fact]
    public void Dark_circle_pads_start_the_steamer_which_leads_to_the_towel()
    {
        Open(4);
        // Placing both pads hides the dark circle within two seconds and enables the steamer,
        // whose 16 drops lead to the towel just as the shower's do.
        Commands.Trigger("dark_circle", "left_pad", "enter");
        Commands.Trigger("dark_circle", "right_pad", "enter");
        Seconds(2);
        Assert.False(Get<SpriteRenderer>("dark_circle").enabled);
        Assert.True(Get<BoxCollider>("streamer").enabled);
        Rub("streamer", "water_drop", 1, 16);
        Assert.True(Get<BoxCollider>("back_towel").enabled);
    }

    [Fact]
    public void Brush_animation_events_raise_the_brush_and_show_the_painted_layer()
    {
        Open(4);
        // The two animation-event messages are sent by hand: the brush moves to sorting order 26
        // and the painted layer shows at 27, one above it.
        Commands.Send("brush", "order_change");
        Commands.Send("brush", "onlayerocharcol");
        Assert.Equal(26, Get<SpriteRenderer>("brush").sortingOrder);
        Assert.True(Find("CAHRCOL_LAYER").activeSelf);
        Assert.Equal(27, Get<SpriteRenderer>("CAHRCOL_LAYER").sortingOrder);
    }
}
