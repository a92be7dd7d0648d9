/*
 * Checks the Extras scene: camera switching through Camera_Script, sharing a screenshot, dragging
 * the cube and the trigger on Box. For sharing, Intent reads the result back from
 * AndroidJavaObject.calls. Each test opens the scene itself.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExtrasTests : GameTest
{
    static Camera_Script Cameras()
    {
        Open("Extras");
        return Script<Camera_Script>();
    }

    [Fact]
    public void Camera_starts_the_front_one_and_switches_back_and_front()
    {
        var c = Cameras();
        Commands.Send("Camera", "first_function");
        Assert.Equal("front camera", c.cam.name);
        Assert.Same(c.cam, c.raw_img.texture);
        var front = c.cam;
        Commands.Send("Camera", "change_camera");
        Assert.Equal("back camera", c.cam.name);
        // Switching stops the camera it leaves, so only one plays at a time, as the count of 1
        // after the switch back confirms.
        Assert.True(c.cam.isPlaying && !front.isPlaying);
        Commands.Send("Camera", "change_camera");
        Assert.Equal("front camera", c.cam.name);
        Assert.Equal(1, WebCamTexture.playingCount);
    }

    [Fact]
    public void First_function_starts_only_the_first_camera_found()
    {
        var c = Cameras();
        WebCamTexture.devices = new[] { new WebCamDevice("front 1", true), new WebCamDevice("front 2", true), new WebCamDevice("back", false) };
        c.first_function();
        Assert.Equal(1, WebCamTexture.playingCount);
        Assert.Equal("front 1", c.cam.name);
        // The front 1 camera from the first call is not stopped, so starting back 1 takes the
        // count to 2; with no front camera, the first one found is used.
        WebCamTexture.devices = new[] { new WebCamDevice("back 1", false), new WebCamDevice("back 2", false) };
        c.first_function();
        Assert.Equal(2, WebCamTexture.playingCount);
        Assert.Equal("back 1", c.cam.name);
    }

    static string Intent() => AndroidJavaObject.calls.LastOrDefault(call => call.Contains(".startActivity("));

    [Fact]
    public void Share_writes_the_screenshot_and_starts_the_chooser_with_its_path()
    {
        Open("Extras");
        string file = Path.Combine(Application.persistentDataPath, "screenshot.png");
        // Deleting the file first makes the later Exists check prove that this press wrote it.
        File.Delete(file);
        Commands.Send("Share", "ShareBtnPress");
        Host.RunFrame();
        Assert.True(File.Exists(file));
        Assert.Contains("parse(file://" + file + ")", Intent());
        Assert.Contains("createChooser(", Intent());
        Assert.Equal("screenshot.png", Script<Social_Media_Share>().destination);
    }

    [Fact]
    public void Share_waits_for_focus_before_another()
    {
        Open("Extras");
        Commands.Send("Share", "ShareBtnPress");
        // After seventy frames with no focus back, the second press starts no second activity;
        // focus returning lets the next press share again.
        Host.RunFrames(70);
        Commands.Send("Share", "ShareBtnPress");
        Host.RunFrames(70);
        Assert.Single(AndroidJavaObject.calls, call => call.Contains(".startActivity("));
        Commands.Send("Share", "OnApplicationFocus", true);
        Host.RunFrame();
        Commands.Send("Share", "ShareBtnPress");
        Host.RunFrame();
        Assert.Equal(2, AndroidJavaObject.calls.Count(call => call.Contains(".startActivity(")));
        Assert.Contains("file://" + Path.Combine(Application.persistentDataPath, "screenshot.png") + ")", Intent());
    }

    [Fact]
    public void Drag_tilts_the_object_by_the_pointer_movement()
    {
        Open("Extras");
        Commands.Run("axis \"Mouse Y\" 1.5");
        Commands.Send("Cube", "_onMouseDrag");
        // A Mouse Y of 1.5 gives 30 degrees about x, which is 20 degrees a unit, within three
        // decimals.
        Assert.Equal(30, Find("Cube").transform.eulerAngles.x, 3);
    }

    [Fact]
    public void Trigger_lists_the_entering_object_and_turns_its_collider_off()
    {
        Open("Extras");
        Commands.Trigger("Trigger", "Box", "enter");
        Assert.False(Get<BoxCollider>("Box").enabled);
        // temp must hold the Box alone, and only once.
        Assert.Equal(new[] { Find("Box") }, Script<colliderdected>().temp);
    }
}
