// Stand-in for the Google Play billing plug-in. It records its calls in Calls and answers
// unpaid: nothing is ever reported purchased, so a purchase reaches the game only through the
// PlayerPrefs ProductID keys that the game reads.
using System.Collections.Generic;

public static class GoogleIAB
{
    public static List<string> Calls = new List<string>();

    public static void init(string publicKey) { Calls.Add("init"); }

    public static void queryInventory(string[] skus) { Calls.Add("queryInventory(" + string.Join(", ", skus) + ")"); }

    public static void consumeProduct(string sku) { Calls.Add("consumeProduct(" + sku + ")"); }
}
