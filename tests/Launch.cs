using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in the engine, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new launch would: the statics of the game and of the engine back at
/// their first values, so PlayerPrefs are empty and no objects are left. The scenes are the
/// example host's, played by the stand-in's frames as the host plays them.
/// </summary>
public abstract class Launch
{
    protected const float Step = Program.Step;

    protected Launch()
    {
        Reset(null);
    }

    // A later launch: everything starts again but what PlayerPrefs saved.
    protected static void Relaunch()
    {
        Reset(typeof(PlayerPrefs));
    }

    static void Reset(Type kept)
    {
        foreach (Type type in typeof(levelstart).Assembly.GetTypes().Where(type => type != kept && !type.IsGenericTypeDefinition))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
            if (type.TypeInitializer != null)
                RunAgain(type.TypeInitializer);
        }
        Scenes.Register();
    }

    // Reflection won't run a type initializer twice, so it is called from a dynamic method.
    static void RunAgain(ConstructorInfo typeInitializer)
    {
        var method = new DynamicMethod("RunAgain", null, null, typeInitializer.Module, true);
        ILGenerator il = method.GetILGenerator();
        il.Emit(OpCodes.Call, typeInitializer);
        il.Emit(OpCodes.Ret);
        ((Action)method.CreateDelegate(typeof(Action)))();
    }

    protected static void Seconds(float seconds)
    {
        Program.Frames((int)Math.Round(seconds / Step));
    }

    // Levelscene as the splash loads it, through its first frame.
    protected static void OpenLevel()
    {
        EngineHost.LoadScene("Levelscene");
        Program.Frames(1);
    }

    // Levelscene with a started run: the Play button.
    protected static void StartRun()
    {
        OpenLevel();
        GameObject.Find("HomeScript").SendMessage("Play");
    }

    protected static T Find<T>() where T : Component
    {
        return State.Find<T>();
    }

    protected static GameObject Fish { get { return Find<ontouch>().Fish; } }

    // Instance j of one of repeatingpipe's kinds, or a part of it by path.
    protected static GameObject Instance(string kind, int j, string part = null)
    {
        Transform instance = GameObject.Find("gameplay").transform.Find(kind).GetChild(j);
        return (part == null ? instance : instance.Find(part)).gameObject;
    }

    protected static void Trigger(GameObject receiver, GameObject other)
    {
        Program.Contact(false, receiver, other);
    }

    protected static void Collide(GameObject receiver, GameObject other)
    {
        Program.Contact(true, receiver, other);
    }
}
