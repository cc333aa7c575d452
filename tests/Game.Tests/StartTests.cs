/*
 * Runs the splash with the Title scene registered, checking that Title loads only after login
 * succeeds, the logo fades out, and only DataSave outlives the splash.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void SplashFadesItsLogosAndLoadsTitleAfterLogin()
    {
        Engine.Scene("Title", Program.BuildTitle);
        Program.BuildSplash();
        tk2dSprite logo = GameObject.Find("splash/MyLogo/Sprite0").GetComponent<tk2dSprite>();

        Engine.Frame(0.01f);
        // One short frame is too soon for any level to load.
        Assert.Equal("", Application.loadedLevelName);

        Assert.True(RunUntil(() => Application.loadedLevelName == "Title"));
        Assert.Equal(LormeroProcess._Success, LormeroSocial.instance.GetLoginProcess());
        Assert.Equal(0f, logo.color.a);
        Assert.NotNull(GameObject.Find("DataSave"));
        Assert.Null(GameObject.Find("splash"));
    }
}
