using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens a scene that the host's builder makes, on a fresh save, and drives it with the host's commands.
/// </summary>
public abstract class Play
{
    public const int Menu = 0, Level = 1;
    static bool registered;
    StringWriter log;

    /// <summary>Clears the save, sets the given prefs, loads the scene and runs its first frame.</summary>
    protected void Open(int scene, params string[] prefs)
    {
        if (!registered) Scenes.Register();
        registered = true;
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        PauseSetting.levelbool = false;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        foreach (var pref in prefs) Commands.Run("pref " + pref);
        log = new StringWriter();
        Console.SetOut(log);
        Engine.Load(scene);
        Engine.Frame();
    }

    /// <summary>Loads the open scene again, keeping the save.</summary>
    protected static void Reload()
    {
        Engine.Load(Engine.loadedLevel);
        Engine.Frame();
    }

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Commands.Run(line);
    }

    /// <summary>The loaded scene's script of that type.</summary>
    protected static T Get<T>() where T : Component => Engine.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    /// <summary>What the scripts have logged since the scene opened, then clears it.</summary>
    protected string Log()
    {
        var text = log.ToString();
        log.GetStringBuilder().Clear();
        return text;
    }

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
