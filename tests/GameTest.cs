using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a new player process would: the game's statics fresh, a clean
/// engine, the build list registered and the splash loaded. What the game logs is kept in Log.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter Log = new StringWriter();

    /// <summary>The game's statics as a new process has them, read before any game code ran.</summary>
    static readonly (FieldInfo field, object value)[] Fresh = typeof(manage).Assembly.GetTypes()
        .Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    protected GameTest()
    {
        foreach (var (field, value) in Fresh) field.SetValue(null, value);
        Console.SetOut(Log);
        FarmPlayer.Boot();
    }

    /// <summary>No script threw while the test ran.</summary>
    public void Dispose()
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Empty(Host.Exceptions);
    }

    /// <summary>Feeds the start's commands, one a line.</summary>
    protected static void Play(params string[] lines)
    {
        foreach (var line in lines) FarmPlayer.Run(line);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static T One<T>() => Host.Components<T>().First();

    /// <summary>Straight into the farm with the level PlayerPrefs names, as the menu leaves it.</summary>
    protected static void Farm(int story, int level, float seconds = 0.1f)
    {
        PlayerPrefs.SetInt("story", story);
        PlayerPrefs.SetInt(story == 1 ? "LevelNumber" : story == 2 ? "LevelNumber1" : "LevelNumber2", level);
        SceneManager.LoadScene("test");
        FarmPlayer.Wait(seconds);
    }
}
