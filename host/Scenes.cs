/*
 * Register gives the engine one builder per scene, and Load runs Build while Engine.building holds
 * back Awake. Build first adds every script and then fills each empty public instance field
 * through Fill and Placeholder. It then hides the placeholders listed in Hidden and joins the few
 * objects the scripts expect to find together. shared and scripts belong to the scene being built
 * and are replaced on each Build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's two scenes for the stand-in engine. Engine scenes are not written: each script
/// sits on its own object named after it, and every field the scene would fill gets a blank
/// placeholder, shared by name and type within the scene.
/// </summary>
public static class Scenes
{
    public static readonly Type[] Menu =
    {
        typeof(PlayScreen), typeof(Bus_Selection), typeof(Levels), typeof(btnoffscmain), typeof(souncon), typeof(controls12),
        typeof(scrollbarvalue), typeof(black), typeof(ShareImage), typeof(adsin), typeof(AdsInstial), typeof(CompleteProject.Purchaser),
    };

    public static readonly Type[] Level =
    {
        typeof(manage), typeof(GamePoint), typeof(EndingScreen), typeof(PauseSetting), typeof(attach), typeof(buttononoff),
        typeof(count), typeof(seedin), typeof(sliderscript), typeof(sliderscript1), typeof(SEED), typeof(blademove_script),
        typeof(seedma), typeof(hall12), typeof(chemical), typeof(chemicalmachine1), typeof(cowlvl), typeof(cowlvl1),
        typeof(beaninstatntiat), typeof(boxoff), typeof(backbool), typeof(AnimatedText1), typeof(controls12), typeof(camerasc),
        typeof(management), typeof(nosPlayScreen), typeof(NosOff), typeof(aim), typeof(aim2), typeof(arrownew),
        typeof(onoff_script), typeof(animalmov), typeof(animalmov1), typeof(PathShow), typeof(crashed), typeof(wrack),
        typeof(GameManagement), typeof(arrowscrpt), typeof(UnityAdsRewardedButton), typeof(CarGet), typeof(CheckKnock),
        typeof(wheatcutter), typeof(waterfall), typeof(lvl9),
    };

    /// <summary>Array lengths that the scripts index past the default of six.</summary>
    static readonly Dictionary<string, int> Sizes = new Dictionary<string, int>
    {
        ["extra"] = 78, ["attachment"] = 21, ["attachment1"] = 14, ["attach3"] = 10, ["btn2"] = 22, ["loc2"] = 22, ["lvloff"] = 3,
    };

    /// <summary>Placeholders that the scene starts hidden.</summary>
    static readonly string[] Hidden =
    {
        "extra[1]", "tract[1]", "tract[2]", "tract[4]", "tract[5]", "tractortrally", "endCanvas", "pauseCanvas",
        "storycanvas", "store", "tractor_selection", "coinpurchase", "storcanvas", "loading", "reward", "promos",
        "coins", "coi", "play", "waterfal", "chemical", "particle", "BoostShow", "seatbelt", "startbtn", "rccbtns", "WinorFail",
    };

    static Dictionary<(string, Type), object> shared;
    static List<MonoBehaviour> scripts;

    public static void Register()
    {
        // The order sets the build index: playscreen is 0, the scene Main loads, and test is 1.
        Engine.AddScene("playscreen", () => Build(Menu));
        Engine.AddScene("test", () => Build(Level));
    }

    static void Build(Type[] types)
    {
        shared = new Dictionary<(string, Type), object>();
        // All scripts exist before any field is filled, so a field of a script's type gets that
        // script rather than a placeholder.
        scripts = types.Select(t => (MonoBehaviour)Blank(t.Name).AddComponent(t)).ToList();
        foreach (var script in scripts)
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.GetValue(script) == null) field.SetValue(script, Fill(field.Name, field.FieldType));
        // Hidden names are matched against placeholder keys, so extra[1] hides one array element
        // only; a GameObject is made inactive and a Behaviour disabled.
        foreach (var placeholder in shared.Where(p => Hidden.Contains(p.Key.Item1)).Select(p => p.Value))
            if (placeholder is GameObject go) go.SetActive(false);
            else if (placeholder is Behaviour b) b.enabled = false;
        // What the scripts look up on their objects, and the few objects the scene joins.
        Find<Levels>()?.btn2.ToList().ForEach(b => b.AddComponent<Button>().interactable = false);
        Find<management>()?.gameObject.AddComponent<Rigidbody>();
        Find<onoff_script>()?.gameObject.AddComponent<Renderer>();
        if (Find<camerasc>() is camerasc cameras)
        {
            cameras.orgcam.AddComponent<RCC_Camera>();
            cameras.orgcam.AddComponent<RCC_CameraOrbit>();
        }
        // The level scene holds manage together with attach, sliderscript1, EndingScreen and
        // GamePoint, which this block uses without a null check.
        if (Find<manage>() is manage man)
        {
            new GameObject("Arro child").transform.parent = man.Arro;
            Find<attach>().carControllers = man.rcc;
            Find<sliderscript1>().mainSlider = Blank("timer bar").AddComponent<Slider>();
            Find<EndingScreen>().transform.parent = Find<GamePoint>().endCanvas.transform;
        }
    }

    static T Find<T>() where T : MonoBehaviour => scripts.OfType<T>().FirstOrDefault();

    static object Fill(string name, Type type)
    {
        // Every string array gets the same two lines, whatever the field's name.
        if (type == typeof(string[])) return new[] { "Hook up the plough.", "Plough the field." };
        if (type.IsArray)
        {
            // The length comes from Sizes or is 6; each element is filled under its own name, such
            // as extra[0], so the elements get separate placeholders.
            var items = Array.CreateInstance(type.GetElementType(), Sizes.GetValueOrDefault(name, 6));
            for (int i = 0; i < items.Length; i++) items.SetValue(Fill($"{name}[{i}]", type.GetElementType()), i);
            return items;
        }
        // Types outside the engine's object model, such as string, give null, which leaves the
        // field empty.
        if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) return null;
        // A script already in the scene wins over a placeholder, so a field of type manage gets
        // the scene's manage.
        return (object)scripts.FirstOrDefault(type.IsInstanceOfType) ?? Placeholder(name, type);
    }

    /// <summary>A blank object of that name, or the part of that type on one.</summary>
    static object Placeholder(string name, Type type)
    {
        // Reuse is keyed by name and type: two scripts with an endCanvas Canvas field get the same
        // Canvas, while the same name with another type makes a second object.
        if (shared.TryGetValue((name, type), out var found)) return found;
        object made;
        if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject)) made = Activator.CreateInstance(type);
        else
        {
            var go = Blank(name);
            if (type == typeof(Button)) go.AddComponent<Image>();
            // A Transform is the object's own, and an Animator is the one Blank already added, so
            // neither is added twice.
            made = type == typeof(GameObject) ? go : type == typeof(Transform) ? go.transform
                : type == typeof(Animator) ? go.GetComponent<Animator>() : go.AddComponent(type);
        }
        return shared[(name, type)] = made;
    }

    /// <summary>Every object carries an Animator, for the scripts that animate it.</summary>
    static GameObject Blank(string name)
    {
        var go = new GameObject(name);
        go.AddComponent<Animator>();
        return go;
    }
}
