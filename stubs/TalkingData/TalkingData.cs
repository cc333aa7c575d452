// Stand-in for the TalkingData game-analytics SDK: every call is recorded as a line of text in
// TalkingDataGA.Events (nothing is sent), so a test can read what the game reported.
// The SDK's AccountType and TDGAGender enums are declared in the game's own code.
using System;
using System.Collections.Generic;
using System.Globalization;

public static class TalkingDataGA
{
    /// <summary>The calls made so far, such as "TDGAItem.OnPurchase(StageOpen, 1, 5)".</summary>
    public static List<string> Events = new List<string>();

    public static void OnStart(string appId, string channelId) { Record("TalkingDataGA.OnStart", appId, channelId); }

    internal static void Record(string call, params object[] args)
    {
        string[] parts = new string[args.Length];
        for (int i = 0; i < args.Length; i++) parts[i] = Convert.ToString(args[i], CultureInfo.InvariantCulture);
        Events.Add(call + "(" + string.Join(", ", parts) + ")");
    }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId)
    {
        TalkingDataGA.Record("TDGAAccount.SetAccount", accountId);
        return new TDGAAccount();
    }
}

public static class TDGAMission
{
    public static void OnBegin(string missionId) { TalkingDataGA.Record("TDGAMission.OnBegin", missionId); }
    public static void OnCompleted(string missionId) { TalkingDataGA.Record("TDGAMission.OnCompleted", missionId); }
    public static void OnFailed(string missionId, string cause) { TalkingDataGA.Record("TDGAMission.OnFailed", missionId, cause); }
}

public static class TDGAVirtualCurrency
{
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType,
        double virtualCurrencyAmount, string paymentType)
    {
        TalkingDataGA.Record("TDGAVirtualCurrency.OnChargeRequest", orderId, iapId, currencyAmount, currencyType,
            virtualCurrencyAmount, paymentType);
    }

    public static void OnChargeSuccess(string orderId) { TalkingDataGA.Record("TDGAVirtualCurrency.OnChargeSuccess", orderId); }
}

public static class TDGAItem
{
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
    {
        TalkingDataGA.Record("TDGAItem.OnPurchase", item, itemNumber, priceInVirtualCurrency);
    }
}
