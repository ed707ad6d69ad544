/*
 * Run dispatches each command on its word joined with its argument count, so every command takes
 * exactly one number of arguments and any other count is reported as unknown. Simulated time moves
 * only through Frames, which steps EngineHost by the fixed Step. So tap, drag and key each run
 * their own frames before returning. A command that throws is reported on one line, and the loop
 * carries on with the next input line.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The example host: it does the engine's part for the game's scripts. It loads the splash
/// scene, then plays the commands typed on standard input, one a line, until the input ends.
/// </summary>
public static class Program
{
    public const float Step = 1f / 60f;

    public static void Main()
    {
        Scenes.Register();
        OpenSplash();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Lines with no words, or whose first word begins with #, are skipped without being
            // echoed.
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            Console.WriteLine("> " + line);
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            }
        }
    }

    static void Run(string[] words)
    {
        // Arguments that do not parse become NaN; only frames, tap and drag reject them, while the
        // other commands read their words directly.
        float[] numbers = words.Skip(1).Select(word => float.TryParse(word, out float n) ? n : float.NaN).ToArray();
        if ((words[0] == "frames" || words[0] == "tap" || words[0] == "drag") && numbers.Any(float.IsNaN))
        {
            Console.WriteLine("not a number in: " + string.Join(" ", words));
            return;
        }
        // The key joins word and argument count: "drag 0 0 100 50" gives "drag/4", while "drag 0
        // 0" gives "drag/2" and reaches default.
        switch (words[0] + "/" + (words.Length - 1))
        {
            case "frames/1":
                // The cast truncates, so "frames 2.7" runs 2 frames, and zero or a negative count
                // runs none.
                Frames((int)numbers[0]);
                break;
            case "tap/2":
                // A tap starts and ends at one point and is held for a single frame, which keeps
                // it under LeanTouch's tap time and movement limits.
                Touch(new Vector3(numbers[0], numbers[1], 0f), new Vector3(numbers[0], numbers[1], 0f), 1);
                break;
            case "drag/4":
                // A drag is held over 6 frames, placed at 0, 0.2, 0.4, 0.6, 0.8 and 1 of the way
                // from the first point to the second.
                Touch(new Vector3(numbers[0], numbers[1], 0f), new Vector3(numbers[2], numbers[3], 0f), 6);
                break;
            case "key/1":
                if (!Enum.TryParse(words[1], out KeyCode key))
                {
                    Console.WriteLine("unknown key: " + words[1]);
                    break;
                }
                Input.PressKey(key);
                Frames(1);
                break;
            case "click/2":
                // Named reports a missing object and returns null, which the ?. turns into no
                // call.
                Named(words[1])?.SendMessage(words[2]);
                break;
            case "trigger/2":
            case "collide/2":
                GameObject receiver = Named(words[1]), other = Named(words[2]);
                if (receiver == null || other == null)
                    break;
                // Contact hands the other's Collider2D to the receiver, so an object without one
                // is reported rather than sent.
                if (other.GetComponent<Collider2D>() == null)
                    Console.WriteLine(words[2] + " has no collider");
                else
                    Contact(words[0] == "collide", receiver, other);
                break;
            case "pref/2":
                // Purchase keys are refused; otherwise an integer value is stored with SetInt and
                // any other with SetString, so "pref x 3" stores the int 3 and "pref x abc" stores
                // a string.
                if (Purchase(words[1]))
                    Console.WriteLine("pref refuses " + words[1] + ": purchases and their coins come from the billing side alone");
                else if (int.TryParse(words[2], out int value))
                    PlayerPrefs.SetInt(words[1], value);
                else
                    PlayerPrefs.SetString(words[1], words[2]);
                break;
            case "where/1":
                GameObject found = Named(words[1]);
                if (found != null)
                    Console.WriteLine(State.Where(found));
                break;
            case "show/0":
                Console.Write(State.Show());
                break;
            default:
                Console.WriteLine("unknown command: " + string.Join(" ", words));
                break;
        }
    }

    // The splash through its first frame: the store's Start lists the SKUs, which pref refuses.
    public static void OpenSplash()
    {
        EngineHost.LoadScene("Engine");
        Frames(1);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            EngineHost.Frame(Step);
    }

    // A press at from, moved to to over the given frames, then let go.
    public static void Touch(Vector3 from, Vector3 to, int frames)
    {
        Input.mouseButton = true;
        for (int i = 0; i < frames; i++)
        {
            // The ratio is i/(frames-1), so the last held frame lands on to; with one frame,
            // Math.Max keeps the divisor at 1 and the point stays at from.
            Input.mousePosition = from + (to - from) * (i / (float)Math.Max(1, frames - 1));
            Frames(1);
        }
        // The release gets a frame of its own; that is the frame on which LeanTouch raises finger
        // up and, for a short still press, tap.
        Input.mouseButton = false;
        Frames(1);
    }

    // The physics engine's part: OnCollisionEnter2D or OnTriggerEnter2D with other's collider.
    public static void Contact(bool collide, GameObject receiver, GameObject other)
    {
        Collider2D collider = other.GetComponent<Collider2D>();
        if (collide)
            receiver.SendMessage("OnCollisionEnter2D", new Collision2D(collider));
        else
            receiver.SendMessage("OnTriggerEnter2D", collider);
    }

    // The keys that hold a purchase or what it gave: only the billing side's answers write them.
    static readonly string[] PurchaseKeys = { "RemoveAds", "Isadd", "2K", "3K", "4K", "cashkey" };

    static bool Purchase(string key)
    {
        // Refused are keys starting with ProductID, the fixed list above, and every item name in
        // the store's ItemsData.
        return key.StartsWith("ProductID") || PurchaseKeys.Contains(key) || StoreManagerScript.ItemsData.Contains(key);
    }

    static GameObject Named(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
            Console.WriteLine("no object named " + name);
        return go;
    }
}
