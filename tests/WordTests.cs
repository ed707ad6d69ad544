/*
 * Checks the daily word: which word the saved dates choose, which letters show, and the order
 * letters are collected in. Letter(i) reads label i of the fixed alphabet, which turns Filled once
 * its letter is collected. Collecting a letter saves letternumber, so Relaunch and OpenLevel show
 * it again. SaveStart writes a start date, the last day, a word index and a letternumber of 3,
 * which lets a test see whether the launch resets the count.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WordTests : Launch
{
    static readonly Color Filled = new Color32(227, 110, 46, 255);

    static UILabel Letter(int i)
    {
        return Find<CollectingStringLabel>().FixedAlphabet.transform.Find("Letter_" + i).GetComponent<UILabel>();
    }

    [Fact]
    public void TheNextLetterOfTheWordIsShownAndCollectedInOrder()
    {
        // Fixing the seed makes Unity's random choices repeat on every run of this test.
        UnityEngine.Random.InitState(3);
        StartRun();
        Assert.Equal("GOLDFISH", CollectingString.Collecting[0]);
        Assert.Equal("GOLDFISH", string.Concat(Enumerable.Range(0, 8).Select(i => Letter(i).text)));
        Transform letters = Find<CollectingString>().Letters.transform;
        Assert.Equal("GOLDFISH", string.Concat(Enumerable.Range(0, 8).Select(i => letters.GetChild(i).name)));

        // A letter shows only once the score passes 20.
        HomeScript.OnPause = true;
        Seconds(15f);
        // While the score stays at 20 or below, the letter is held at y -25. Setting levelscore to
        // 21 lets it move into view within the 60 s.
        Assert.Equal(-25f, letters.Find("G").position.y);
        levelstart.levelscore = 21;
        Seconds(60f);
        Assert.InRange(letters.Find("G").position.y, -3.5f, 4f);

        // L is not the next letter, so the count stays at 0. G is the next letter, so it is taken,
        // filling label 0 and leaving label 1 white.
        Trigger(Fish, letters.Find("L").gameObject);
        Assert.Equal(0, CollectingString.letternumber);
        Trigger(Fish, letters.Find("G").gameObject);
        Assert.Equal(1, PlayerPrefs.GetInt("letternumber"));
        Assert.Equal(Filled, Letter(0).color);
        Assert.Equal(Color.white, Letter(1).color);
        Assert.Equal(new Vector3(-15f, -25f, 0f), letters.Find("removed").position);

        // The next launch that day keeps the letter filled.
        Relaunch();
        OpenLevel();
        Assert.Equal(1, CollectingString.letternumber);
        Assert.Equal(Filled, Letter(0).color);
    }

    static void SaveStart(DateTime start, int lastDay, int word)
    {
        PlayerPrefs.SetInt("Startday", start.Day);
        PlayerPrefs.SetInt("StartMonth", start.Month);
        PlayerPrefs.SetInt("StartYear", start.Year);
        PlayerPrefs.SetInt("LastDay", lastDay);
        PlayerPrefs.SetInt("Dailychallenge", word);
        PlayerPrefs.SetInt("letternumber", 3);
    }

    [Fact]
    public void TheSavedDatesChooseTheWordOfTheDay()
    {
        DateTime today = DateTime.Now;
        OpenLevel();
        Assert.Equal(today.Day, PlayerPrefs.GetInt("Startday"));
        Assert.Equal(0, CollectingString.Dailychallenge);

        // The first launch of a later day takes the next word; later launches keep it.
        Relaunch();
        // today.Day % 28 + 1 always differs from today's day: 15 gives 16 and 28 gives 1. The
        // launch therefore counts as the first of a new day, moves on to word 5 after word 4, and
        // resets the 3 letters to 0.
        SaveStart(today.AddYears(-1), today.Day % 28 + 1, 4);
        OpenLevel();
        Assert.Equal("WHALING", CollectingString.Collecting[CollectingString.Dailychallenge]);
        Assert.Equal(0, CollectingString.letternumber);
        PlayerPrefs.SetInt("letternumber", 2);
        Relaunch();
        OpenLevel();
        // A second launch on the same day keeps word 5 and the letternumber of 2 saved in between.
        Assert.Equal(5, CollectingString.Dailychallenge);
        Assert.Equal(2, CollectingString.letternumber);

        // After the last word the words start again.
        Relaunch();
        // Word 19 is followed by word 0.
        SaveStart(today.AddMonths(-1), today.Day % 28 + 1, 19);
        OpenLevel();
        Assert.Equal(0, CollectingString.Dailychallenge);

        // A date before the start restarts at the first word, and the start day again has it.
        foreach (DateTime start in new[] { today.AddYears(1), today.AddMonths(1), today.AddDays(1), today })
        {
            Relaunch();
            SaveStart(start, today.Day, 9);
            OpenLevel();
            Assert.Equal(0, CollectingString.Dailychallenge);
            Assert.Equal(today.Day, PlayerPrefs.GetInt("Startday"));
        }
    }
}
