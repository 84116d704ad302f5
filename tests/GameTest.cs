using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts afresh, with no objects and nothing saved, drives the example's scenes through
// its commands, and fails on any exception that a script logs.
public abstract class GameTest : IDisposable
{
    protected readonly List<string> log = new List<string>();
    readonly List<string> errors = new List<string>();

    protected GameTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        Points.counter = 0;
        Scenes.Register();
        Application.logMessageReceived += Listen;
    }

    void Listen(string message, string stackTrace, LogType type)
    {
        (type == LogType.Exception ? errors : log).Add(message);
    }

    public void Dispose()
    {
        Application.logMessageReceived -= Listen;
        Host.Reset();
        Assert.Empty(errors);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    protected static GameObject Obj(string name) { return Program.Find(name); }
    protected static bool On(string name) { return Obj(name).activeSelf; }
    protected static string Text(string name) { return Obj(name).GetComponent<UnityEngine.UI.Text>().text; }
    protected static T Script<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectsOfType<T>().First(); }

    // The main menu as the start opens it, after its first frame.
    protected static void Menu()
    {
        Application.LoadLevel("MainMenu");
        Host.Run(0.02f);
    }

    // Stage n played from the menu, its first frame run, the notification closed; a restart
    // counter above 0 keeps the rate-us panel away.
    protected static void Stage(int n)
    {
        PlayerPrefs.SetInt("CurrentLevel", n);
        PlayerPrefs.SetInt("RestartCounter", 1);
        Menu();
        Do("BikeSelectionMenu.btnPlay", "wait 0.04", "GameManager.btnContinue", "GameManager.btnContinue", "wait 0.02");
    }

    protected bool Logged(string text) { return log.Any(l => l.Contains(text)); }
}
