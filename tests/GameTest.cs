using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state: the tests run one at a time, each from a cleared stand-in.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's scenes and commands, as the start does.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        Host.Reset();
        GameManager.Instance = new GameManager();
        LoadingScene.SceneNumber = 0;
        spacharacter_col_7.mask_done_face = 1;
        spacharacter_col_7.check_masks = false;
        Scenes.Register();
    }

    // A script that throws fails the test.
    public void Dispose() => Assert.Equal(0, Host.errors);

    protected static void Open(object scene)
    {
        Commands.Load(scene.ToString());
        Host.RunFrame();
    }

    protected static void Seconds(float s) => Host.RunFrames((int)Math.Ceiling(s * 60) + 1);

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static T Script<T>() => GameObject.All.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

    protected static void Send(string message, object value = null) => Commands.Send("ScriptObject", message, value);

    protected static string Output(Action action)
    {
        var old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try { action(); } finally { Console.SetOut(old); }
        return text.ToString();
    }

    // Touches each numbered object once.
    protected static void Touch(string trigger, string name, int from, int to)
    {
        for (int i = from; i <= to; i++) Commands.Trigger(trigger, name + " (" + i + ")", "enter");
    }

    // Rubs each numbered object, a physics step at a time, until its collider goes off.
    protected static void Rub(string trigger, string name, int from, int to)
    {
        for (int i = from; i <= to; i++)
            for (int n = 0; n < 50 && Get<BoxCollider>(name + " (" + i + ")").enabled; n++)
                Commands.Trigger(trigger, name + " (" + i + ")", "stay");
    }
}
