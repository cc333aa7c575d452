/*
 * Checks that money and rubies saved in the encrypted "sdata" preference survive an engine reset,
 * that the AES helpers round-trip JSON text with and without compression, and that plain "Ruby"
 * and "Money" keys are moved into that store.
 */
using BraroRa;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void GoldAndRubiesSurviveASaveAndAFreshStart()
    {
        new GameObject("Lormero").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        // Gaining 1500 and then -500 leaves 1000, the balance that must come back after the
        // restart.
        DataSave.inst.GainMoney(1500);
        DataSave.inst.GainRuby(42);
        DataSave.inst.GainMoney(-500);
        // The saved string must not show the balance as readable digits.
        Assert.DoesNotContain("1000", PlayerPrefs.GetString("sdata"));
        PlayerPrefs.Save();

        Engine.Reset();
        new GameObject("Lormero").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        Assert.Equal(1000, DataSave.inst.MoneyNum());
        Assert.Equal(42, DataSave.inst.RubyNum());
    }

    [Fact]
    public void EncryptedTextRoundTripsWithAndWithoutCompression()
    {
        string text = JSON.JsonEncode(new System.Collections.Hashtable { { "iRuby", 7 }, { "name", "a\"b" } });
        Assert.Equal(text, Utils.DecryptAES(Utils.EncryptAES(text, false)));
        string packed = Utils.EncryptAES(text, true);
        // Compressed output is expected to begin with a bracket.
        Assert.StartsWith("[", packed);
        Assert.Equal(text, Utils.DecryptAES(packed));
        // The escaped quote in the name must survive encoding and decoding.
        Assert.Equal("a\"b", ((System.Collections.Hashtable)JSON.JsonDecode(text))["name"]);
    }

    [Fact]
    public void OldPlainBalancesAreMovedIntoTheSecureStore()
    {
        PlayerPrefs.SetInt("Ruby", 9);
        PlayerPrefs.SetInt("Money", 300);
        new GameObject("Lormero").AddComponent<LormeroSocial>();
        Program.BuildTitle();
        Assert.Equal(9, DataSave.inst.RubyNum());
        Assert.Equal(300, DataSave.inst.MoneyNum());
        // The plain key is removed once its value is moved.
        Assert.False(PlayerPrefs.HasKey("Ruby"));
        Assert.NotEqual("", PlayerPrefs.GetString("sdata"));
    }
}
