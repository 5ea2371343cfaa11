using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Plays the Unity player's part: registers the build list, loads the splash, runs frames at a fixed
/// step and carries out the player's commands, one a line, from standard input.
/// </summary>
public static class FarmPlayer
{
    public const float FrameTime = 0.02f;
    static int shownLoads;

    public static void Main()
    {
        Boot();
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null) Run(line);
        Application.Quit();
    }

    /// <summary>A clean engine with the build list registered and the splash loaded.</summary>
    public static void Boot()
    {
        Host.Reset();
        Scenes.Register();
        Host.Load(0);
        shownLoads = 0;
        ReportScene();
    }

    public static void Wait(float seconds)
    {
        for (int i = 0, n = (int)Math.Round(seconds / FrameTime); i < n && !Host.QuitRequested; i++) Frame();
    }

    static void Frame()
    {
        Host.Step(FrameTime);
        ReportScene();
    }

    static void ReportScene()
    {
        if (Host.Loads == shownLoads) return;
        shownLoads = Host.Loads;
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine("== scene " + scene.buildIndex + " \"" + scene.name + "\" loaded");
    }

    /// <summary>Carries out one command; a line it can't carry out is reported and the run goes on.</summary>
    public static void Run(string line)
    {
        var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        string problem = Execute(words);
        if (problem != null) Console.WriteLine("cannot: " + line.Trim() + " (" + problem + ")");
    }

    static string Execute(string[] w)
    {
        switch (w[0])
        {
            case "click" when w.Length == 2 && w[1].Contains('.'):
            {
                int dot = w[1].LastIndexOf('.');
                var target = Active(w[1].Substring(0, dot));
                if (target == null) return "no active " + w[1].Substring(0, dot);
                var handler = target.GetType().GetMethod(w[1].Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
                if (handler == null) return "no handler " + w[1];
                Host.Call(target, handler.Name);
                return null;
            }
            case "enter" when w.Length == 3:
            case "exit" when w.Length == 3:
                return Send(w[2], w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", () => ColliderOf(w[1]));
            case "hit" when w.Length == 3:
                return Send(w[2], "OnCollisionEnter", () => new Collision(ColliderOf(w[1]).gameObject));
            case "stay" when w.Length == 4 && Number(w[3], out float stay):
            {
                // One collider for the whole stay: once the game hides it (its task done), it triggers no more.
                Collider zone = null;
                for (int i = 0, n = (int)Math.Round(stay / FrameTime); i < n && !Host.QuitRequested; i++)
                {
                    if (zone is null || zone.gameObject.activeInHierarchy)
                    {
                        string problem = Send(w[2], "OnTriggerStay", () => zone = zone ?? ColliderOf(w[1]));
                        if (problem != null) return problem;
                    }
                    Frame();
                }
                return null;
            }
            case "speed" when w.Length == 2 && Number(w[1], out float speed):
                foreach (var car in Host.Components<RCC_CarControllerV3>().Where(c => c.gameObject.activeInHierarchy)) car.speed = speed;
                return null;
            case "press" when w.Length == 2:
                CrossPlatformInputManager.SetButtonDown(w[1]);
                return null;
            case "type" when w.Length >= 2:
            {
                var field = GameObject.Find(w[1])?.GetComponent<Text>();
                if (field == null) return "no active text " + w[1];
                field.text = string.Join(" ", w.Skip(2));
                return null;
            }
            case "slide" when w.Length == 3 && Number(w[2], out float value):
            {
                var slider = GameObject.Find(w[1])?.GetComponent<Slider>();
                if (slider == null) return "no active slider " + w[1];
                slider.value = value;
                return null;
            }
            case "tap" when w.Length == 4 && Number(w[2], out float x) && Number(w[3], out float y):
            {
                // Unity's raycaster asks every raycast filter on the object whether the press lands there.
                var obj = GameObject.Find(w[1]);
                if (obj == null) return "no active " + w[1];
                bool lands = obj.GetComponents<ICanvasRaycastFilter>().All(f => f.IsRaycastLocationValid(new Vector2(x, y), null));
                Console.WriteLine(w[1] + (lands ? ": the press lands" : ": the press passes through"));
                return null;
            }
            case "wait" when w.Length == 2 && Number(w[1], out float seconds):
                Wait(seconds);
                return null;
            case "quit" when w.Length == 1:
                Application.Quit();
                return null;
        }
        return "unknown command";
    }

    static bool Number(string text, out float value) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    /// <summary>The first active script of that type: its class name, or its full name.</summary>
    static MonoBehaviour Active(string type)
        => Host.Components<MonoBehaviour>().FirstOrDefault(s => (s.GetType().Name == type || s.GetType().FullName == type) && s.gameObject.activeInHierarchy);

    /// <summary>Sends a physics message to the object of the named component, or to the active object of that name.</summary>
    static string Send(string target, string message, Func<object> argument)
    {
        var obj = Active(target)?.gameObject ?? GameObject.Find(target);
        if (obj == null) return "no active " + target;
        obj.SendMessage(message, argument());
        return null;
    }

    /// <summary>The collider of an active object with that tag; one is made when the scene has none.</summary>
    static Collider ColliderOf(string tag)
    {
        var obj = GameObject.FindWithTag(tag) ?? new GameObject(tag) { tag = tag };
        return obj.GetComponent<Collider>() ?? obj.AddComponent<BoxCollider>();
    }
}
