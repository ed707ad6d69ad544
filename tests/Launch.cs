using System;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in the engine, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new launch would: the statics of the game and of the engine back at
/// their first values, so PlayerPrefs are empty and no objects are left.
/// </summary>
public abstract class Launch
{
    protected const float Step = 1f / 60f;

    protected Launch()
    {
        foreach (Type type in typeof(levelstart).Assembly.GetTypes())
        {
            if (type.IsGenericTypeDefinition)
                continue;
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
            if (type.TypeInitializer != null)
                RunAgain(type.TypeInitializer);
        }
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
        for (int i = 0; i < Math.Round(seconds / Step); i++)
            EngineHost.Frame(Step);
    }
}
