/*
 * Drives the store from the splash. GoogleIAB.Calls and AndroidJavaObject.Calls record the calls
 * made. Purchase answers arrive as PlayerPrefs strings, under "ProductID" or "ProductID_" plus a
 * queue key, and are read and deleted by later frames. Skus[0] removes ads, and the asserts show
 * Skus[1], Skus[2] and Skus[3] add 1000, 2500 and 5000 coins. Saved states under the sku names are
 * applied a few seconds after the splash opens.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Launch
{
    static string[] Skus { get { return StoreManagerScript.ItemsData; } }

    [Fact]
    public void SplashSignsInLoadsTheLevelThenAppliesSavedPurchasesAndPrices()
    {
        Program.OpenSplash();
        PlayerPrefs.SetInt(Skus[0], 1);
        PlayerPrefs.SetString("PRICE_2", "$ 3.49;" + Skus[1]);
        // Only init has run at the moment the splash opens, so the prefs set just above are in
        // place before anything reads them.
        Assert.Equal(new[] { "init" }, GoogleIAB.Calls);

        Seconds(0.9f);
        Assert.Equal("Engine", Application.loadedLevelName);
        Seconds(0.2f);
        // The Engine scene is shown until about 1 s, after which Levelscene takes over with its
        // sign-in and banner calls.
        Assert.Equal("Levelscene", Application.loadedLevelName);
        Assert.Equal(new[] { "isLogin()", "onSignInButtonClicked()", "hideAds(True)" }, AndroidJavaObject.Calls);
        Assert.NotNull(Find<StoreManagerScript>());

        Seconds(1.8f);
        Assert.Single(GoogleIAB.Calls);
        Seconds(0.2f);
        // queryInventory comes between 2.9 s and 3.1 s, with every sku joined by ", ".
        Assert.Equal("queryInventory(" + string.Join(", ", Skus) + ")", GoogleIAB.Calls[1]);
        Assert.False(PlayerPrefs.HasKey("RemoveAds"));

        Seconds(1f);
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        Assert.Equal(0, PlayerPrefs.GetInt("Isadd"));
        Assert.Equal(0, PlayerPrefs.GetInt(Skus[0]));
        // The price saved as "$ 3.49;" plus a sku shows as the second price, from the text before
        // the semicolon.
        Assert.Equal(new[] { "$ 0.99", "$ 3.49", "$ 2.99", "$ 4.99" }, StoreManagerScript.GooglePrice);
    }

    [Fact]
    public void AnAnswerRemovesAdsOrAddsACoinPackOnceAndConsumesIt()
    {
        Program.OpenSplash();
        PlayerPrefs.SetInt("cashkey", 500);
        PlayerPrefs.SetString("ProductID", Skus[2]);
        Program.Frames(1);
        // With 500 coins to start, Skus[2] adds 2500 to reach 3000, is consumed, and its answer
        // key is deleted.
        Assert.Equal(3000, PlayerPrefs.GetInt("cashkey"));
        Assert.Equal(3000, levelstart.TotalFoodBalls);
        Assert.Equal("consumeProduct(" + Skus[2] + ")", GoogleIAB.Calls[1]);
        Assert.False(PlayerPrefs.HasKey("ProductID"));

        PlayerPrefs.SetString("ProductID", Skus[2]);
        Program.Frames(1);
        // Sending the same answer again adds nothing, so a pack is credited only once.
        Assert.Equal(3000, PlayerPrefs.GetInt("cashkey"));

        PlayerPrefs.SetString("ProductID", Skus[0]);
        Program.Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        Assert.Equal(0, PlayerPrefs.GetInt("Isadd"));
    }

    [Fact]
    public void EachQueueKeyHandsItsAnswerOn()
    {
        Program.OpenSplash();
        // Each of these twenty keys is read and deleted within two frames.
        string[] keys = { "11", "22", "33", "44", "55", "66", "77", "88", "99", "111", "222", "333", "444", "555", "666", "777", "888", "999", "1111", "2222" };
        foreach (string key in keys)
        {
            PlayerPrefs.DeleteKey("RemoveAds");
            PlayerPrefs.SetString("ProductID_" + key, Skus[0]);
            Program.Frames(2);
            Assert.False(PlayerPrefs.HasKey("ProductID_" + key), key);
            Assert.True(PlayerPrefs.HasKey("RemoveAds"), key);
        }

        // Two queued answers come one after the other, the lower key first.
        PlayerPrefs.SetInt("cashkey", 0);
        PlayerPrefs.SetString("ProductID_22", Skus[3]);
        PlayerPrefs.SetString("ProductID_11", Skus[1]);
        Program.Frames(2);
        // Two frames take only the answer under _11, which is Skus[1] for +1000. Two more take the
        // answer under _22, which is Skus[3] for +5000, giving 6000.
        Assert.Equal(1000, PlayerPrefs.GetInt("cashkey"));
        Program.Frames(2);
        Assert.Equal(6000, PlayerPrefs.GetInt("cashkey"));
    }

    [Fact]
    public void SavedStatesAtLaunchRestoreOrClearWhatWasBought()
    {
        Program.OpenSplash();
        PlayerPrefs.SetInt("RemoveAds", 1);
        PlayerPrefs.SetInt(Skus[0], 0);
        PlayerPrefs.SetInt(Skus[3], 2);
        PlayerPrefs.SetInt("cashkey", 100);
        Seconds(4.1f);
        // A saved RemoveAds of 1 whose sku state is 0 clears RemoveAds and turns Isadd back on. A
        // sku state of 2 for Skus[3] adds 5000 to the 100 coins, consumes the sku and resets its
        // state to 0.
        Assert.False(PlayerPrefs.HasKey("RemoveAds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Isadd"));
        Assert.Equal(5100, PlayerPrefs.GetInt("cashkey"));
        Assert.Contains("consumeProduct(" + Skus[3] + ")", GoogleIAB.Calls);
        Assert.Equal(0, PlayerPrefs.GetInt(Skus[3]));
    }
}
