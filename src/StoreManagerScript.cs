/*
 * Runs Android in-app purchases for one ad-removal product and three coin packs, keeping all state
 * in PlayerPrefs. Start initialises billing and launches two coroutines. One checks sign-in and
 * loads the level scene. The other queries inventory, re-applies owned products and fills display
 * prices. Each frame, Update moves pending purchase IDs from numbered slot keys into "ProductID"
 * one at a time, and CheckResponse passes that ID to SetPurchaseID to grant it. Both grant paths
 * share the guard keys "RemoveAds", "2K", "3K" and "4K", so a product is not applied twice while
 * its key exists.
 */
using UnityEngine;
using System.Collections;

public class StoreManagerScript : MonoBehaviour {
    /// <summary>
    /// Set true by a coin-pack grant in SetPurchaseID when the loaded scene is not "Engine";
    /// nothing in this class sets it back to false.
    /// </summary>
    public static bool isOnceUpdateValue = false;
    /// <summary>
    /// Set true by an ad-removal grant in SetPurchaseID when the loaded scene is not "Engine"; this
    /// class never clears it.
    /// </summary>
    public static bool isAdsUpdateValue;
    /// <summary>
    /// Product IDs in a fixed index order: 0 removes ads and 1 to 3 are coin packs. ItemsPrice,
    /// PriceIndex, GooglePrice and GoogleItems use the same order.
    /// </summary>
    static public string[] ItemsData;
    /// <summary>
    /// Coins credited per ItemsData index; index 0 is 0 because ad removal adds no coins. For
    /// example, granting index 2 adds 2500 to "cashkey".
    /// </summary>
    static public int[] ItemsPrice;
    static public int ActualCash;
    /// <summary>
    /// Price strings rebuilt in ItemsData order by GettingPriceFromGooglePlay, after which
    /// GooglePrice refers to this same array.
    /// </summary>
    string[] PriceIndex;

    static public string[] GooglePrice;
    /// <summary>
    /// Product ID paired with the GooglePrice entry at the same index; stored "PRICE_n" entries can
    /// overwrite both.
    /// </summary>
    string[] GoogleItems;
    /// <summary>
    /// Last ID read from "ProductID". It starts as "NA" and becomes "N.A." after a grant.
    /// CheckPurchasedID drops any slot exactly equal to it instead of promoting it.
    /// </summary>
    string PurchaseId = "NA";
    bool is_login;
    int val_pc;

    void Start ()
    {
        // Keeps this object, its coroutines and Update alive after WaitForSplashHide loads
        // "Levelscene" at about one second, so WaitForInit's three-second timer still completes.
        DontDestroyOnLoad(gameObject);

        ItemsData = new string[]{"com.calvimex.jumpingfish.run.removeadd", "com.calvimex.jumpingfish.run.pack1", "com.calvimex.jumpingfish.run.pack2", "com.calvimex.jumpingfish.run.pack3"};
        ItemsPrice = new int[]{0, 1000, 2500, 5000};
        PriceIndex = new string[ItemsData.Length];
        GooglePrice = new string[ItemsData.Length];
        GoogleItems = new string[]{"com.calvimex.jumpingfish.run.removeadd", "com.calvimex.jumpingfish.run.pack1", "com.calvimex.jumpingfish.run.pack2", "com.calvimex.jumpingfish.run.pack3"};
        // Fallback display prices that stay in place unless stored "PRICE_n" entries replace them.
        GooglePrice = new string[]{"$ 0.99" ,"$ 1.99", "$ 2.99", "$ 4.99"};
        string key = "your public key from the Android developer portal here";
          
          key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        
        // Billing is initialised here, before the delayed inventory query and any consumeProduct
        // call in the coroutines.
        GoogleIAB.init(key);
        // wait for a little bit before hiding 
        StartCoroutine("WaitForSplashHide");
        // Both coroutines are started by string name, so the strings must change if the methods
        // are renamed.
        StartCoroutine("WaitForInit");
    }

    
                
    /// <summary>
    /// Waits one second and asks the Java-side static ctx object whether the player is signed in.
    /// If not, it invokes that object's sign-in method. It then loads "Levelscene" as soon as that
    /// call returns.
    /// </summary>
    IEnumerator WaitForSplashHide() { 
        yield return new WaitForSeconds(1.0f);

        // The using blocks dispose the Java class and object handles after the call.
        using (AndroidJavaClass player = new AndroidJavaClass("com.unity.game.Point")) {
            using (AndroidJavaObject act = player.GetStatic<AndroidJavaObject>("ctx")) {
                is_login = act.Call<bool>("isLogin");
            }
        }
        if (is_login == false) {
            // A fresh handle is fetched because the first one was disposed when its using block
            // ended.
            using (AndroidJavaClass player = new AndroidJavaClass("com.unity.game.Point")) {
                using (AndroidJavaObject act = player.GetStatic<AndroidJavaObject>("ctx")) {
                    act.Call("onSignInButtonClicked");
                }
            }
        }
        Application.LoadLevel("Levelscene");
    }


    /// <summary>
    /// Waits three seconds, queries inventory, then waits one more second. After that it reads
    /// whatever per-product states PlayerPrefs holds, so a reply that has not arrived by then is
    /// not applied on this run.
    /// </summary>
    IEnumerator WaitForInit() {
        yield return new WaitForSeconds(3.0f);
        string[] skus = new[]{"com.calvimex.jumpingfish.run.removeadd", "com.calvimex.jumpingfish.run.pack1", "com.calvimex.jumpingfish.run.pack2", "com.calvimex.jumpingfish.run.pack3"};
        GoogleIAB.queryInventory(skus);
        yield return new WaitForSeconds(1.0f);
        // Owned states are applied before prices are built; the two steps share no data, so their
        // order only affects timing.
        GetPurchasedProductIDPurchasedState();
        // Only the side effect of filling prices matters here; the returned count is ignored.
        PurchaseCount(ItemsData.Length);
    }

    // Update is called once per frame
	void Update () {
        // CheckResponse only does work while "ProductID" exists. While it returns false, pending
        // slot keys are promoted into "ProductID" one per CheckPurchasedID call and granted on a
        // later frame.
        if(!CheckResponse())
        {
            CheckResponse();
            if (!CheckPurchasedID(PurchaseId))
            {
                // A false result means no slot was found or a slot equal to PurchaseId was
                // deleted. The second call lets the next slot be promoted in the same frame.
                CheckPurchasedID(PurchaseId);
            }
        }
    }

    /// <summary>
    /// Returns true whenever "ProductID" exists. If SetPurchaseID does not recognise the stored ID,
    /// the key stays, so this keeps returning true each frame and Update does not reach the slot
    /// keys.
    /// </summary>
    bool CheckResponse()
    {
        if (PlayerPrefs.HasKey("ProductID")) {
            
            PurchaseId = PlayerPrefs.GetString("ProductID");
            
            if(SetPurchaseID()) {
                Debug.Log("hello..."+PurchaseId);
                // The key must be deleted before CheckPurchasedID runs, because that call may
                // write the next pending ID into "ProductID". Reversing the order would delete
                // that newly promoted ID.
                PlayerPrefs.DeleteKey("ProductID");
                CheckPurchasedID(PurchaseId);
                // Resetting PurchaseId means a later slot holding the same ID is promoted rather
                // than dropped, unless it exactly equals "N.A.".
                PurchaseId = "N.A.";
            }           
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches PurchaseId against each product ID by substring or equality, so a longer string
    /// containing an ID still matches. The first match in index order wins, and only that product
    /// is granted. Returns true for any recognised ID, even when its guard key shows it was already
    /// applied.
    /// </summary>
    bool SetPurchaseID()
    {
        if (PurchaseId.Contains(ItemsData[0]) || PurchaseId.Equals(ItemsData[0])) {
            // While "RemoveAds" exists, a repeat of this ID changes nothing but is still reported
            // as handled.
            if (!PlayerPrefs.HasKey ("RemoveAds")) {
                            PlayerPrefs.SetInt ("RemoveAds", 1);
                            PlayerPrefs.SetInt ("Isadd", 0);
                        
                            if (Application.loadedLevelName != "Engine")
                                    isAdsUpdateValue = true;
                    }
                    return true;

        } else if (PurchaseId.Contains(ItemsData[1]) || PurchaseId.Equals(ItemsData[1])) 
            {
               
                // The guard key stores the pack amount and is shared with
                // GetPurchasedProductIDPurchasedState, so a pack credited by either path is not
                // credited again while the key exists.
                if (!PlayerPrefs.HasKey("2K"))
                {
                    PlayerPrefs.SetInt ("2K", StoreManagerScript.ItemsPrice [1]);
                    // Example: with "cashkey" at 300, "2K" becomes 1000, "cashkey" becomes 1300,
                    // and levelstart.TotalFoodBalls mirrors 1300.
                    PlayerPrefs.SetInt ("cashkey", PlayerPrefs.GetInt ("cashkey") + PlayerPrefs.GetInt ("2K"));
                    levelstart.TotalFoodBalls = PlayerPrefs.GetInt("cashkey");
                    // The coin pack is consumed only when coins were actually credited.
                    GoogleIAB.consumeProduct(ItemsData[1]);
                    if(Application.loadedLevelName != "Engine")
                        isOnceUpdateValue = true;
                }
                return true;
            }
        else if (PurchaseId.Contains(ItemsData[2]) || PurchaseId.Equals(ItemsData[2])) 
            {
                
                if (!PlayerPrefs.HasKey("3K"))
                {
                    PlayerPrefs.SetInt ("3K", StoreManagerScript.ItemsPrice [2]);
                    PlayerPrefs.SetInt ("cashkey", PlayerPrefs.GetInt ("cashkey") + PlayerPrefs.GetInt ("3K"));
                    levelstart.TotalFoodBalls = PlayerPrefs.GetInt("cashkey");
                    GoogleIAB.consumeProduct(ItemsData[2]);
                    if(Application.loadedLevelName != "Engine")
                        isOnceUpdateValue = true;
                }
                return true;
            }
            else if (PurchaseId.Contains(ItemsData[3]) || PurchaseId.Equals(ItemsData[3])) 
            {
                
                if (!PlayerPrefs.HasKey("4K"))
                {
                    PlayerPrefs.SetInt ("4K", StoreManagerScript.ItemsPrice [3]);
                    PlayerPrefs.SetInt ("cashkey", PlayerPrefs.GetInt ("cashkey") + PlayerPrefs.GetInt ("4K"));
                    levelstart.TotalFoodBalls = PlayerPrefs.GetInt("cashkey");
                    GoogleIAB.consumeProduct(ItemsData[3]);
                    if(Application.loadedLevelName != "Engine")
                        isOnceUpdateValue = true;
                }
                return true;
            }
        // Unrecognised IDs return false, so CheckResponse leaves "ProductID" in place.
        return false;
    }

    /// <summary>
    /// Checks 20 slot keys in a fixed order, from "ProductID_11" through "ProductID_2222". Every
    /// branch returns, so only the first slot present is handled per call. That slot is either
    /// copied into "ProductID" and deleted (true), or deleted alone when it equals PID (false).
    /// Returns false when no slot exists.
    /// </summary>
    bool CheckPurchasedID(string PID)
    {
        if (PlayerPrefs.HasKey("ProductID_11")) {
                // Equality implies containment, so this test is true exactly when PID differs from
                // the stored slot value. For example, PID "N.A." with slot value equal to product
                // ID 1 promotes that value.
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_11")) || !PID.Equals(PlayerPrefs.GetString("ProductID_11"))) {
                        // This overwrites any ID already waiting in "ProductID".
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_11"));
                        PlayerPrefs.DeleteKey("ProductID_11");
                        return true;
                    } else {
                        // A slot equal to the ID just granted is discarded so it is not granted
                        // twice.
                        PlayerPrefs.DeleteKey("ProductID_11");
                        return false;
                    }

            } else if (PlayerPrefs.HasKey("ProductID_22")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_22")) || !PID.Equals(PlayerPrefs.GetString("ProductID_22"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_22"));
                        PlayerPrefs.DeleteKey("ProductID_22");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_22");
                        return false;
                    }

            } else if (PlayerPrefs.HasKey("ProductID_33")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_33")) || !PID.Equals(PlayerPrefs.GetString("ProductID_33"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_33"));
                        PlayerPrefs.DeleteKey("ProductID_33");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_33");
                        return false;
                    }
            } 
        // Although these are separate if statements, each branch returns, so the checking order
        // continues exactly as in the else-if chain above.
        if (PlayerPrefs.HasKey("ProductID_44")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_44")) || !PID.Equals(PlayerPrefs.GetString("ProductID_44"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_44"));
                        PlayerPrefs.DeleteKey("ProductID_44");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_44");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_55")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_55")) || !PID.Equals(PlayerPrefs.GetString("ProductID_55"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_55"));
                        PlayerPrefs.DeleteKey("ProductID_55");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_55");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_66")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_66")) || !PID.Equals(PlayerPrefs.GetString("ProductID_66"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_66"));
                        PlayerPrefs.DeleteKey("ProductID_66");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_66");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_77")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_77")) || !PID.Equals(PlayerPrefs.GetString("ProductID_77"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_77"));
                        PlayerPrefs.DeleteKey("ProductID_77");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_77");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_88")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_88")) || !PID.Equals(PlayerPrefs.GetString("ProductID_88"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_88"));
                        PlayerPrefs.DeleteKey("ProductID_88");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_88");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_99")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_99")) || !PID.Equals(PlayerPrefs.GetString("ProductID_99"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_99"));
                        PlayerPrefs.DeleteKey("ProductID_99");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_99");
                        return false;
                    }
            }
        if (PlayerPrefs.HasKey("ProductID_111")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_111")) || !PID.Equals(PlayerPrefs.GetString("ProductID_111"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_111"));
                        PlayerPrefs.DeleteKey("ProductID_111");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_111");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_222")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_222")) || !PID.Equals(PlayerPrefs.GetString("ProductID_222"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_222"));
                        PlayerPrefs.DeleteKey("ProductID_222");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_222");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_333")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_333")) || !PID.Equals(PlayerPrefs.GetString("ProductID_333"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_333"));
                        PlayerPrefs.DeleteKey("ProductID_333");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_333");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_444")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_444")) || !PID.Equals(PlayerPrefs.GetString("ProductID_444"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_444"));
                        PlayerPrefs.DeleteKey("ProductID_444");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_444");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_555")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_555")) || !PID.Equals(PlayerPrefs.GetString("ProductID_555"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_555"));
                        PlayerPrefs.DeleteKey("ProductID_555");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_555");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_666")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_666")) || !PID.Equals(PlayerPrefs.GetString("ProductID_666"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_666"));
                        PlayerPrefs.DeleteKey("ProductID_666");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_666");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_777")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_777")) || !PID.Equals(PlayerPrefs.GetString("ProductID_777"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_777"));
                        PlayerPrefs.DeleteKey("ProductID_777");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_777");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_888")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_888")) || !PID.Equals(PlayerPrefs.GetString("ProductID_888"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_888"));
                        PlayerPrefs.DeleteKey("ProductID_888");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_888");
                        return false;
                    }
            } 
        if (PlayerPrefs.HasKey("ProductID_999")) {
                if (!PID.Contains(PlayerPrefs.GetString("ProductID_999")) || !PID.Equals(PlayerPrefs.GetString("ProductID_999"))) {
                        PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_999"));
                        PlayerPrefs.DeleteKey("ProductID_999");
                        return true;
                    } else {
                        PlayerPrefs.DeleteKey("ProductID_999");
                        return false;
                    }
            }
        if (PlayerPrefs.HasKey("ProductID_1111"))
        {
            if (!PID.Contains(PlayerPrefs.GetString("ProductID_1111")) || !PID.Equals(PlayerPrefs.GetString("ProductID_1111")))
            {
                PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_1111"));
                PlayerPrefs.DeleteKey("ProductID_1111");
                return true;
            }
            else
            {
                PlayerPrefs.DeleteKey("ProductID_1111");
                return false;
            }
        }
        if (PlayerPrefs.HasKey("ProductID_2222"))
        {
            if (!PID.Contains(PlayerPrefs.GetString("ProductID_2222")) || !PID.Equals(PlayerPrefs.GetString("ProductID_2222")))
            {
                PlayerPrefs.SetString("ProductID", PlayerPrefs.GetString("ProductID_2222"));
                PlayerPrefs.DeleteKey("ProductID_2222");
                return true;
            }
            else
            {
                PlayerPrefs.DeleteKey("ProductID_2222");
                return false;
            }
        }
        // No slot key was present.
        return false;
    }

    /// <summary>
    /// Records 0 under the product ID. GetPurchasedProductIDPurchasedState treats 0 as not owned.
    /// </summary>
    public void SetSkusProductIDPurchasedState(string PRODUCTID)
    {
        PlayerPrefs.SetInt(PRODUCTID.ToString(), 0);
    }

    /// <summary>
    /// Records 2 when the product ID key did not exist before, and 1 when it did. Both values count
    /// as owned in GetPurchasedProductIDPurchasedState.
    /// </summary>
    public void SetPurchasedProductIDPurchasedState(string PRODUCTID)
    {
        if (PlayerPrefs.HasKey(PRODUCTID.ToString()))
        {
            PlayerPrefs.SetInt(PRODUCTID.ToString(), 1);
        }
        else
        {
            PlayerPrefs.SetInt(PRODUCTID.ToString(), 2);
        }
    }

    /// <summary>
    /// Stores the count, rebuilds display prices and returns the count unchanged.
    /// </summary>
    int PurchaseCount(int pc)
    {
        val_pc = pc;
            GettingPriceFromGooglePlay();
            return pc;
    }

    void GettingPriceFromGooglePlay()
    {
        // Reads the optional entries "PRICE_1" to "PRICE_4", each expected as "price;productId".
        for (int i = 0; i < GooglePrice.Length; i++)
        {
            if (PlayerPrefs.HasKey("PRICE_" + (i + 1).ToString()))
            {
                string amt_str = PlayerPrefs.GetString("PRICE_" + (i + 1).ToString());
                string[] words = amt_str.Split(';');
                // An entry that does not split into exactly two parts is ignored, leaving the
                // fallback price and ID at that index.
                if (words.Length == 2)
                {
                    GooglePrice[i] = words[0];
                    GoogleItems[i] = words[1];
                }
            }
        }

        for (int i = 0; i < ItemsData.Length; i++)
        {
            // Every matching j is written, so the last match wins. An ItemsData entry that no
            // GoogleItems entry matches keeps PriceIndex's initial null.
            for (int j = 0; j < ItemsData.Length; j++)
            {
                if (ItemsData[i].Contains(GoogleItems[j]) || ItemsData[i].Equals(GoogleItems[j]))
                {
                    // Example: "PRICE_2" set to "$ 1.49;" followed by product ID 1 gives
                    // GooglePrice[1] "$ 1.49". Then PriceIndex[1] is "$ 1.49".
                    PriceIndex[i] = GooglePrice[j];
                }
            }
        }

        // From here GooglePrice and PriceIndex are the same array.
        GooglePrice = PriceIndex;
    }

    /// <summary>
    /// Applies the per-product states found in PlayerPrefs, then resets each found state to 0. A
    /// product is acted on again only after its state is set to 1 or 2 again. Products with no
    /// stored state are skipped.
    /// </summary>
    void GetPurchasedProductIDPurchasedState()
    {
        if (PlayerPrefs.HasKey(ItemsData[0].ToString()))
        {
            // A state of 1 or 2 means owned; anything else is treated as not owned.
            if (PlayerPrefs.GetInt(ItemsData[0].ToString()) == 1 || PlayerPrefs.GetInt(ItemsData[0].ToString()) == 2)
            {
                if (!PlayerPrefs.HasKey("RemoveAds"))
                {
                    PlayerPrefs.SetInt("RemoveAds", 1);
                    PlayerPrefs.SetInt("Isadd", 0);
                }
            }
            else
            {
                // If the product is not owned, an earlier ad removal is revoked and "Isadd" is
                // restored to 1.
                if (PlayerPrefs.HasKey("RemoveAds"))
                {
                    PlayerPrefs.DeleteKey("RemoveAds");
                    PlayerPrefs.SetInt("Isadd", 1);
                }
            }
            PlayerPrefs.SetInt(ItemsData[0].ToString(), 0);
        }

        if (PlayerPrefs.HasKey(ItemsData[1].ToString()))
        {
            if (PlayerPrefs.GetInt(ItemsData[1].ToString()) == 1 || PlayerPrefs.GetInt(ItemsData[1].ToString()) == 2)
            {
                // Uses the same guard key and credit steps as SetPurchaseID, but does not raise
                // isOnceUpdateValue.
                if (!PlayerPrefs.HasKey("2K"))
                {
                    PlayerPrefs.SetInt("2K", StoreManagerScript.ItemsPrice[1]);
                    PlayerPrefs.SetInt("cashkey", PlayerPrefs.GetInt("cashkey") + PlayerPrefs.GetInt("2K"));
                    levelstart.TotalFoodBalls = PlayerPrefs.GetInt("cashkey");
                    GoogleIAB.consumeProduct(ItemsData[1]);
                }
            }
            // The state is reset even when the guard key blocked a credit.
            PlayerPrefs.SetInt(ItemsData[1].ToString(), 0);
        }

        if (PlayerPrefs.HasKey(ItemsData[2].ToString()))
        {
            if (PlayerPrefs.GetInt(ItemsData[2].ToString()) == 1 || PlayerPrefs.GetInt(ItemsData[2].ToString()) == 2)
            {
                if (!PlayerPrefs.HasKey("3K"))
                {
                    PlayerPrefs.SetInt("3K", StoreManagerScript.ItemsPrice[2]);
                    PlayerPrefs.SetInt("cashkey", PlayerPrefs.GetInt("cashkey") + PlayerPrefs.GetInt("3K"));
                    levelstart.TotalFoodBalls = PlayerPrefs.GetInt("cashkey");
                    GoogleIAB.consumeProduct(ItemsData[2]);
                }
            }
            PlayerPrefs.SetInt(ItemsData[2].ToString(), 0);
        }
        if (PlayerPrefs.HasKey(ItemsData[3].ToString()))
        {
            if (PlayerPrefs.GetInt(ItemsData[3].ToString()) == 1 || PlayerPrefs.GetInt(ItemsData[3].ToString()) == 2)
            {
                if (!PlayerPrefs.HasKey("4K"))
                {
                    PlayerPrefs.SetInt("4K", StoreManagerScript.ItemsPrice[3]);
                    PlayerPrefs.SetInt("cashkey", PlayerPrefs.GetInt("cashkey") + PlayerPrefs.GetInt("4K"));
                    levelstart.TotalFoodBalls = PlayerPrefs.GetInt("cashkey");
                    GoogleIAB.consumeProduct(ItemsData[3]);
                }
            }
            PlayerPrefs.SetInt(ItemsData[3].ToString(), 0);
        }
    }

    

}
