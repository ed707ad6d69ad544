using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// What the example's show command prints: the scene, the screens and labels, the run's flags,
/// the word of the day, the daily target, worms, power-ups, the fish, what the spawner has placed
/// in play, the store's prices, and what the stand-ins recorded: the Java side, billing, sound
/// and vibrations. Also what the where command prints.
/// </summary>
public static class State
{
    public static string Show()
    {
        var text = new StringBuilder();
        text.AppendLine("scene: " + Application.loadedLevelName);
        levelstart level = Find<levelstart>();
        if (level != null)
        {
            text.AppendLine("screen: " + string.Join(" ", new[] { level.Home, level.GamePlay, level.GameOver }.Where(screen => screen.activeSelf).Select(screen => screen.name)));
            text.AppendLine("score: " + level.score.text + "  coins: " + level.coincount.text + "  distance: " + Find<GroundScrolling>().Run.text);
            text.AppendLine("best score: " + level.GameOver.transform.Find("Best score/Best score Int").GetComponent<UILabel>().text
                + "  last score: " + level.GameOver.transform.Find("Last score Int").GetComponent<UILabel>().text);
            text.AppendLine("IsGameStart: " + levelstart.IsGameStart + "  isgameover: " + levelstart.isgameover + "  OnPause: " + HomeScript.OnPause);
            text.AppendLine("word: " + CollectingString.Collecting[CollectingString.Dailychallenge] + "  letternumber: " + CollectingString.letternumber);
            foreach (UILabel label in Find<CollectingStringLabel>().FixedAlphabet.GetComponentsInChildren(typeof(UILabel), true).Cast<UILabel>().Where(label => label.name.StartsWith("Letter_")))
                text.AppendLine("  " + label.name + " " + label.text + " " + label.color);
            text.AppendLine("DailyTarget: " + CollectingString.DailyTarget[CollectingString.Dailychallenge] + "  IsCollected: " + CollectingString.IsCollected);
            text.AppendLine("Worm: " + string.Join(",", HomeScript.Worm));
            text.AppendLine("power-ups: IsCoinBoaster " + ball.IsCoinBoaster + " " + ball.timing.ToString("0.00") + ", IsShield " + ball.IsShield + " "
                + ball.Shieldtiming.ToString("0.00") + ", Isvisible " + ball.Isvisible + " " + ball.Invisibletiming.ToString("0.00"));
            text.AppendLine("fish: " + Find<ontouch>().Fish.transform.position);
            // Spawned instances wait at the pool's depth, y -25, until they are placed.
            text.AppendLine("in play: " + string.Join("; ", Find<repeatingpipe>().parents
                .SelectMany(parent => Enumerable.Range(0, parent.transform.childCount).Select(parent.transform.GetChild))
                .Where(instance => Mathf.Abs(instance.position.y + 25f) > 0.01f)
                .Select(instance => instance.name + " " + instance.position)));
        }
        text.AppendLine("java: " + string.Join("; ", AndroidJavaObject.Calls));
        text.AppendLine("billing: " + string.Join("; ", GoogleIAB.Calls) + "  prices: " + string.Join(", ", StoreManagerScript.GooglePrice ?? new string[0]));
        text.AppendLine("vibrations: " + Handheld.Vibrations);
        text.AppendLine("sounds: " + string.Join(", ", AudioSource.PlayedAtPoint.Select(clip => clip.name)));
        AudioSource music = SoundManager.Instance == null ? null : SoundManager.Instance.GetComponent<AudioSource>();
        if (music != null)
            text.AppendLine("music: " + (music.clip == null ? "none" : music.clip.name) + (music.isPlaying ? " playing" : " stopped") + " at volume " + music.volume);
        return text.ToString();
    }

    // The object's world position and, where it has an Animation, the clip that plays.
    public static string Where(GameObject go)
    {
        Animation animation = go.GetComponent<Animation>();
        return go.name + ": " + go.transform.position + (animation == null ? "" : "  playing: " + (animation.playing ?? "none"));
    }

    // The first component of the type in the loaded scenes, or null.
    public static T Find<T>() where T : Component
    {
        return EngineHost.Objects.Select(go => go.GetComponent<T>()).FirstOrDefault(component => component != null);
    }
}
