/*
 * Drives the game through Program's command strings and checks PlayerPrefs, GameManager.ScorePrev,
 * the fade image and the Screen line for the shop, language, splash and bonus behaviour. xUnit
 * builds a fresh instance for each test, so the constructor resets state before each one.
 * Program.Open resets only the scene objects. Waits turn into frames of 0.02 s each.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds the example's scenes and runs frames through the engine stand-in. PlayerPrefs and
/// statics are shared, so all tests stand in one class, which xunit runs one after another.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        GameManager.ScorePrev = 0;
    }

    [Fact]
    public void ShopButtonBuysThenSelects()
    {
        Program.Open("Menu");
        PlayerPrefs.SetInt("Money", 150);
        Program.Do("press 1");
        // Skin 1 costs 100, so 150 drops to 50, and Skin1 = 1 records the purchase.
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Skin1"));
        Assert.Contains("skin1 select", Program.Screen());
        // A second press on an owned skin is expected to select it rather than charge again.
        Program.Do("press 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Skin"));
        Assert.Contains("skin1 in use", Program.Screen());
    }

    [Fact]
    public void ShopRulesForCoinsAndTheFreeSkin()
    {
        Program.Open("Menu");
        PlayerPrefs.SetInt("Money", 50);
        // 50 is below the cost of 100, so Money and Skin1 are expected to stay unchanged, with the
        // price still shown.
        Program.Do("press 1");
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("Skin1"));
        Assert.Contains("skin1 100", Program.Screen());
        PlayerPrefs.SetInt("Skin", 2);
        // Skin 0 costs 0, so selecting it is expected to leave Money at 50.
        Program.Do("press 0");
        Assert.Equal(0, PlayerPrefs.GetInt("Skin"));
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void MenuPictureShowsTheSelectedSkin()
    {
        Program.Open("Menu");
        Program.Do("set Skin 2");
        Assert.Equal("skin2", GameObject.Find("picture").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void LabelFollowsTheLanguage()
    {
        Program.Open("Menu");
        Text label = GameObject.Find("label").GetComponent<Text>();
        Assert.Equal("Играть", label.text);
        // The switch is expected within the single frame that the set command runs.
        Program.Do("set language 1");
        Assert.Equal("Play", label.text);
    }

    [Fact]
    public void StartSplashFadesToBlackThenLoadsTheScene()
    {
        Program.Open("Menu");
        Program.Do("play");
        // 45 frames in, the fade is still clear. After 60 more (105 in all) it is opaque black,
        // and the scene changes only within the next 110.
        Program.Do("wait 0.9");
        Assert.Equal(0f, Program.fade.color.a);
        Program.Do("wait 1.2");
        Assert.True(Program.fade.color.a > 0.99f);
        Assert.Equal(0f, Program.fade.color.r);
        Assert.Equal("Menu", Program.scene);
        Program.Do("wait 2.2");
        Assert.Equal("Level", Program.scene);
    }

    [Fact]
    public void NextLevelSplashFadesToWhiteThenLoadsIndexOne()
    {
        Program.Open("Level");
        Image first = Program.fade;
        Program.Do("wait 4.9");
        // 4.9 s is 245 frames, short of timeToSplash 5, and the fade object is expected to still
        // be inactive.
        Assert.False(first.gameObject.activeSelf);
        Program.Do("wait 1.2");
        Assert.True(first.color.a > 0.99f);
        Assert.True(first.color.r > 0f);
        Program.Do("wait 2.2");
        Assert.Equal("Level", Program.scene);
        // The reload builds a new fade Image, so Program.fade moves to that one.
        Assert.NotSame(first, Program.fade);
    }

    [Fact]
    public void PlayerTouchAddsTheBonus()
    {
        Program.Open("Level");
        Program.Do("touch player");
        int added = GameManager.ScorePrev;
        // The bonus is expected to add a multiple of 10 from 10 to 100 and then leave the scene.
        Assert.True(added >= 10 && added <= 100 && added % 10 == 0);
        Assert.Null(GameObject.Find("bonus"));
    }

    [Fact]
    public void OtherTouchLeavesTheBonus()
    {
        Program.Open("Level");
        // stick has a Collider2D but no Player tag, so the bonus is expected to stay.
        Program.Do("touch stick");
        Assert.Equal(0, GameManager.ScorePrev);
        Assert.NotNull(GameObject.Find("bonus"));
    }
}
