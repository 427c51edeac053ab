/*
 * Drives the game's scripts from a text console. Main registers the scenes, loads the first one,
 * runs one frame, and then hands each input line to Commands.Run until input ends or the game
 * quits. Commands.Run splits a line into words and dispatches on the first one. It turns any
 * exception into a single error line, so a bad command never stops the loop. The set and show
 * commands walk a dotted path by reflection through Resolve, Get and Item.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part for the game's scripts. It builds the menu scene, runs frames and
/// takes one command a line from standard input, passing on a player's clicks and collisions.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // With the invariant culture, 1.5 is read and printed with a dot on every machine, which
        // float.Parse in spawn and wait and Convert.ChangeType in Set rely on.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Engine.Load(0);
        Engine.Frame();
        string line;
        // quitting is checked before reading, so a quit command ends the loop without taking
        // another line; a null from ReadLine means input has ended.
        while (!Engine.quitting && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            Commands.Run(line);
        }
    }
}

public static class Commands
{
    /// <summary>
    /// Public only: set and show reach public fields and properties, instance or static, and report
    /// a private one as missing.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        try
        {
            switch (words[0])
            {
                case "click":
                    var (script, method) = Split(words[1]);
                    // Engine.Call does nothing for a missing name and also reaches private
                    // methods, so this check turns a mistyped or non-public name into an error.
                    if (script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes) == null)
                        throw new ArgumentException($"{words[1]} is no public method");
                    Engine.Call(script, method);
                    break;
                case "enter":
                case "exit":
                    var other = Tagged(words[2]);
                    // The message goes to every behaviour on the script's object, and only while
                    // that object is active; the other object's existing Collider is reused rather
                    // than adding another.
                    Engine.Send(Script(words[1]).gameObject, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit",
                        other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
                    break;
                case "hit":
                    Engine.Send(Script(words[1]).gameObject, "OnCollisionEnter", new Collision(Tagged(words[2])));
                    break;
                case "spawn":
                    // spawn takes a tag, x, y, z and an optional script whose object becomes the
                    // parent; a number that does not parse gives an error after the object has
                    // already been made.
                    var spawned = Make(words[1]);
                    spawned.transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
                    if (words.Length > 5) spawned.transform.parent = Script(words[5]).transform;
                    break;
                case "set":
                    Set(words[1], string.Join(" ", words.Skip(2)));
                    break;
                case "pref":
                    var value = string.Join(" ", words.Skip(2));
                    // A quoted value stays text, so pref name "5" stores the string 5; otherwise
                    // 500 becomes an int, 0.5 a float, and anything else a string.
                    if (value.StartsWith("\"")) PlayerPrefs.SetString(words[1], value.Trim('"'));
                    else if (int.TryParse(value, out var i)) PlayerPrefs.SetInt(words[1], i);
                    else if (float.TryParse(value, out var f)) PlayerPrefs.SetFloat(words[1], f);
                    else PlayerPrefs.SetString(words[1], value);
                    break;
                case "wait":
                    // Runs whole frames of Engine.FrameTime, so wait 1 runs 50 frames.
                    Engine.Run(float.Parse(words[1]));
                    break;
                case "show":
                    Show(words[1]);
                    break;
                case "prefs":
                    foreach (var p in PlayerPrefs.All) Console.WriteLine($"{p.Key} = {p.Value}");
                    break;
                case "scene":
                    Console.WriteLine(Engine.sceneName);
                    break;
                case "gizmos":
                    Engine.Broadcast("OnDrawGizmos");
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    throw new ArgumentException($"unknown command {words[0]}");
            }
        }
        catch (Exception e)
        {
            // Missing words arrive here as an index error and bad numbers as a format error;
            // either way the loop in Main goes on with the next line.
            Console.WriteLine("error: " + e.Message);
        }
    }

    static MonoBehaviour Script(string name) =>
        Engine.Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).FirstOrDefault(b => b.GetType().Name == name || b.GetType().FullName == name)
        ?? throw new ArgumentException($"no script {name} in this scene");

    static (MonoBehaviour, string) Split(string path)
    {
        // The split is at the last dot, so CompleteProject.Purchaser.X gives the script
        // CompleteProject.Purchaser, found by its full name, and the member X.
        int dot = path.LastIndexOf('.');
        if (dot < 0) throw new ArgumentException($"{path} names no member");
        return (Script(path.Substring(0, dot)), path.Substring(dot + 1));
    }

    /// <summary>The first active object with that tag, else a new one that stays in the scene.</summary>
    static GameObject Tagged(string tag) => GameObject.FindWithTag(tag) ?? Make(tag);

    static GameObject Make(string tag)
    {
        var go = new GameObject(tag) { tag = tag };
        if (tag == "nos") go.AddComponent<ParticleSystem>();
        if (tag == "Player") go.AddComponent<Rigidbody>();
        return go;
    }

    /// <summary>Follows a path such as Levels.extra[1] or souncon.graphic_slider.value from a script or an engine class.</summary>
    static (object owner, MemberInfo member, int index) Resolve(string path)
    {
        var parts = path.Split('.');
        object owner = typeof(Application).Assembly.GetType("UnityEngine." + parts[0]) ?? (object)Script(parts[0]);
        // There is no loop condition: every part but the last is read and becomes the next owner,
        // and the last is returned unread so Set can write it. A path without a dot fails at
        // parts[1] with an index error.
        for (int i = 1; ; i++)
        {
            var part = parts[i];
            int index = -1;
            if (part.EndsWith("]"))
            {
                index = int.Parse(part.Substring(part.IndexOf('[') + 1).TrimEnd(']'));
                part = part.Substring(0, part.IndexOf('['));
            }
            var type = owner as Type ?? owner.GetType();
            var member = (MemberInfo)type.GetField(part, Members) ?? type.GetProperty(part, Members)
                ?? throw new ArgumentException($"{type.Name} has no {part}");
            if (i == parts.Length - 1) return (owner, member, index);
            // Example: souncon.graphic_slider.value reads the graphic_slider field of the souncon
            // script, then looks up value on the type of what that field holds.
            owner = Item(Get(owner, member), index);
        }
    }

    static object Get(object owner, MemberInfo member)
    {
        var target = owner is Type ? null : owner;
        return member is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)member).GetValue(target);
    }

    static object Item(object value, int index) => index < 0 ? value : ((Array)value).GetValue(index);

    static void Set(string path, string text)
    {
        var (owner, member, index) = Resolve(path);
        var current = Item(Get(owner, member), index);
        // A GameObject at the end of the path is switched on or off, so the text must be true or
        // false; SetActive wakes its behaviours when it becomes active.
        if (current is GameObject go)
        {
            go.SetActive(bool.Parse(text));
            return;
        }
        var type = member is FieldInfo f ? f.FieldType : ((PropertyInfo)member).PropertyType;
        if (index >= 0) type = type.GetElementType();
        // Enums parse by member name; everything else goes through Convert.ChangeType, so numbers,
        // bools and text work, while a type such as Vector3 ends in an error.
        object value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        var target = owner is Type ? null : owner;
        if (index >= 0) ((Array)Get(owner, member)).SetValue(value, index);
        else if (member is FieldInfo field) field.SetValue(target, value);
        else ((PropertyInfo)member).SetValue(target, value);
    }

    static void Show(string path)
    {
        if (path.Contains('.'))
        {
            var (owner, member, index) = Resolve(path);
            Console.WriteLine($"{path}: {Describe(Item(Get(owner, member), index))}");
            return;
        }
        var script = Script(path);
        foreach (var f in script.GetType().GetFields(Members | BindingFlags.DeclaredOnly))
            Console.WriteLine($"{path}.{f.Name}: {Describe(f.GetValue(f.IsStatic ? null : script))}");
    }

    /// <summary>A value as a player would see it.</summary>
    static string Describe(object value) => value switch
    {
        null => "none",
        UnityEngine.Object o when !o => "destroyed",
        GameObject go => go.activeSelf ? "active" : "inactive",
        Canvas c => c.enabled ? "shown" : "hidden",
        Text t => (t.enabled ? "" : "hidden ") + $"\"{t.text}\"",
        Slider s => s.value.ToString("0.00"),
        Scrollbar s => s.value.ToString("0.00"),
        Button b => b.interactable ? "interactable" : "not interactable",
        Animator a => (a.enabled ? "animator" : "animator off") + string.Concat(a.parameters.Where(p => p.Value).Select(p => ", " + p.Key)),
        Transform t => t.position.ToString(),
        Behaviour b => b.name + (b.enabled ? "" : " (disabled)"),
        UnityEngine.Object o => o.name,
        Array a => "[" + string.Join(", ", a.Cast<object>().Select(Describe)) + "]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
    };
}
