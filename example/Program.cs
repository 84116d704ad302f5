// The start: does Unity's part. Registers the scenes, loads MainMenu, then runs the commands typed
// on standard input, one a line, and prints the log and what each command changed.
using System;
using System.Globalization;
using System.Linq;
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Console.WriteLine("Commands: Type.method, on NAME, off NAME, wait S, health N, enter NAME");
        Scenes.Register();
        Application.LoadLevel("MainMenu");
        Host.Run(0.02f);
        for (string line; (line = Console.ReadLine()) != null;)
            if (line.Trim().Length > 0) Run(line.Trim());
        PlayerPrefs.Save();
    }

    public static void Run(string command)
    {
        int loads = Host.Loads;
        var active = Host.Objects.ToDictionary(o => o, Shown);
        var texts = Host.Objects.Select(o => o.GetComponent<Text>()).Where(t => t != null).ToDictionary(t => t, t => t.text);
        try { Do(command); }
        catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
        if (Host.Loads != loads) Console.WriteLine("scene " + Application.loadedLevelName);
        foreach (var pair in active) if (pair.Key && Shown(pair.Key) != pair.Value) Console.WriteLine((pair.Value ? "off " : "on ") + pair.Key.name);
        foreach (var pair in texts) if (pair.Key && pair.Key.text != pair.Value) Console.WriteLine(pair.Key.name + ": " + pair.Key.text);
    }

    static void Do(string command)
    {
        string[] words = command.Split(' ', 2);
        string arg = words.Length > 1 ? words[1] : "";
        GameObject hero = GameObject.FindGameObjectWithTag("Player");
        switch (words[0])
        {
            case "wait": Host.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "on": case "off": Find(arg).SetActive(words[0] == "on"); break;
            case "health": hero.GetComponent<vThirdPersonController>().currentHealth = float.Parse(arg, CultureInfo.InvariantCulture); break;
            case "enter":
                // As in Unity, only an active object with an enabled collider raises its trigger.
                GameObject target = Find(arg);
                Collider trigger = target.GetComponent<Collider>();
                if (target.activeInHierarchy && trigger != null && trigger.enabled) target.SendMessage("OnTriggerEnter", hero.GetComponent<Collider>());
                else Console.WriteLine("nothing entered: " + arg + " is off or has no enabled collider");
                break;
            default:
                // A public method of the active script of that type, as a UI button calls it.
                string[] call = command.Split('.');
                Type type = typeof(GameManager).Assembly.GetType(call[0]) ?? throw new ArgumentException("no script " + call[0]);
                Component script = UnityEngine.Object.FindObjectsOfType<Component>().FirstOrDefault(c => c.GetType() == type && (!(c is Behaviour b) || b.enabled));
                (type.GetMethod(call.Last()) ?? throw new ArgumentException("no method " + command)).Invoke(script ?? throw new ArgumentException("no active " + call[0]), null);
                break;
        }
    }

    // The object of that name, one whose parent is switched on first, then one switched on.
    public static GameObject Find(string name)
    {
        return Host.Objects.Where(o => o.name == name).OrderBy(o => o.transform.parent != null && !o.transform.parent.gameObject.activeInHierarchy).ThenBy(o => !o.activeSelf).FirstOrDefault()
            ?? throw new ArgumentException("no object " + name);
    }

    // Shown: switched on, with its Canvas, if it has one, enabled.
    static bool Shown(GameObject o)
    {
        Canvas canvas = o.GetComponent<Canvas>();
        return o.activeSelf && (canvas == null || canvas.enabled);
    }
}
