// Stand-in for the Google Play billing plugin. A purchase request is recorded and left unpaid:
// nothing is granted and no purchase event follows.
using System.Collections.Generic;

public static class GoogleIAB
{
    /// <summary>The product ids asked for, in order.</summary>
    public static List<string> Purchases = new List<string>();

    public static void purchaseProduct(string sku) { Purchases.Add(sku); }
}
