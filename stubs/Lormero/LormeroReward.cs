// Stand-in for the sign-in and game-server SDK's reward-code service (LormeroReward): the codes
// are only those a test adds with AddRewardCode, each usable once; the player's own request code
// is the signed-in account id. The codes, the used ones and the uses of the request code are kept
// in the server's storage file. Answers come two engine frames later.
using System.Collections.Generic;
using UnityEngine;

public class LormeroReward : LormeroService<LormeroReward>
{
    class Kept
    {
        public Dictionary<string, LormeroRewardENUM> Codes = new Dictionary<string, LormeroRewardENUM>();
        public List<string> Used = new List<string>();
        public int RequestCodeUses;
    }

    readonly Kept kept = LormeroSocial.Stored<Kept>("LormeroReward");
    LormeroProcess requestCodeProcess;
    string requestCode = string.Empty;

    // A code the server would accept once, with the reward it grants.
    public void AddRewardCode(string code, LormeroRewardENUM result) { kept.Codes[code] = result; Save(); }

    // Another player has entered this player's request code.
    public void UseMyRequestCode() { kept.RequestCodeUses++; Save(); }

    // Answers target.SendMessage(callbackMethod, result); an unknown, empty or already used code
    // answers _FailedUse.
    public void TryToUseRewardCode(string code, GameObject target, string callbackMethod)
    {
        StartCoroutine(LormeroSocial.AfterFrames(() =>
        {
            LormeroRewardENUM result = LormeroRewardENUM._FailedUse;
            if (code != null && kept.Codes.ContainsKey(code) && !kept.Used.Contains(code))
            {
                kept.Used.Add(code);
                Save();
                result = kept.Codes[code];
            }
            if (target != null)
                target.SendMessage(callbackMethod, result);
        }));
    }

    // Refused unless signed in.
    public void TryToGetMyRequestCode()
    {
        requestCodeProcess = LormeroProcess._Processing;
        StartCoroutine(LormeroSocial.AfterFrames(() =>
        {
            string account = LormeroSocial.instance == null ? null : LormeroSocial.instance.SignedInAccount();
            requestCode = account ?? string.Empty;
            requestCodeProcess = account == null ? LormeroProcess._Failed : LormeroProcess._Success;
        }));
    }

    public LormeroProcess GetMyRequestCodeStatus() { return requestCodeProcess; }

    public string GetMyRequestCode() { return requestCode; }

    // How many players have entered this player's request code.
    public int GetCountUseMyRequestCode() { return kept.RequestCodeUses; }

    void Save() { LormeroSocial.Store("LormeroReward", kept); }
}
