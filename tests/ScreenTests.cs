/*
 * Tests drive the game's UI through the Host with commands such as "wait" and "back", and through
 * Tap. Each returns a line beginning "screen: <panel> |", which names the screen now showing. Side
 * effects such as quitting, opening pages or starting analytics are checked in the captured output
 * text. Most tests first wait past the splash screen so that the menu is showing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Play
{
    [Fact]
    public void SplashGivesWayToMenuAfterThreeSeconds()
    {
        // The splash changes to the menu between 2.9 and 3.1 seconds in total.
        Assert.StartsWith("screen: startPanel |", Host.Command("wait 2.9"));
        Assert.StartsWith("screen: menuPanel |", Host.Command("wait 0.2"));
    }

    [Fact]
    public void MenuOpensEachScreenWithClickSoundAndBackKeyQuits()
    {
        Host.Wait(3.1f);
        foreach (var (button, panel) in new[] { ("btnPlay", "choseLevelPanel"), ("btnProducer", "producerPanel"), ("btnMoreGame", "moreGamePanel") })
        {
            // Stopping the click sound first means isPlaying can only be true if this tap played
            // it.
            Game.audClick.Stop();
            Assert.StartsWith("screen: " + panel + " |", Tap(button));
            Assert.True(Game.audClick.isPlaying);
            Assert.StartsWith("screen: menuPanel |", Host.Command("back"));
        }
        // None of the three backs from the sub-screens may quit. Only back on the menu itself
        // should write Quit.
        Assert.DoesNotContain("Quit", output.ToString());
        Host.Command("back");
        Assert.Contains("Quit", output.ToString());
    }

    [Fact]
    public void CreditsCloseOrBackReturnsToMenu()
    {
        Host.Wait(3.1f);
        Tap("btnProducer");
        Assert.StartsWith("screen: menuPanel |", Tap("btnClose"));
        // The menu's script on an object that stays active and updates after the credits panel.
        GameObject script = new GameObject("menuScript");
        Host.Fill(script.AddComponent<menuPanel>());
        script.transform.parent = UIController.instance.transform;
        Tap("btnProducer");
        Assert.StartsWith("screen: menuPanel |", Host.Command("back"));
        Assert.DoesNotContain("Quit", output.ToString());
    }

    [Fact]
    public void MoreGamesOpensEachStorePageAndCloseOrBackReturns()
    {
        Host.Wait(3.1f);
        Tap("btnMoreGame");
        foreach (string button in new[] { "btnDO", "btnDT", "btnJ", "btnB" })
        {
            Tap(button);
        }
        // The regex is anchored at the end, so all four store buttons must each log one OpenURL
        // line, in a row.
        Assert.Matches(@"(OpenURL https://www\.taptap\.com/app/\d+\s+){4}$", output.ToString());
        Assert.StartsWith("screen: menuPanel |", Tap("btnClose"));
        Tap("btnMoreGame");
        Assert.StartsWith("screen: menuPanel |", Host.Command("back"));
    }

    [Fact]
    public void LevelSelectOpensLevelOneAndLevelsAfterPassedOnes()
    {
        // Level index 0 is marked passed and the coin count is set before the scene reloads, so
        // both values are read at startup.
        PlayerPrefs.SetInt(memoryMessage.LEVEL + "0", 1);
        PlayerPrefs.SetInt(memoryMessage.COIN, 7);
        Host.LoadScene();
        Host.Wait(3.1f);
        Tap("btnPlay");
        Assert.Equal("levelPic/open/1", Chose.btnLevel[0].GetComponent<Image>().sprite.name);
        Assert.Null(Chose.btnLevel[1].GetComponent<Image>().sprite);
        // Level 3 follows no passed level, so tapping it leaves the level select showing.
        Assert.StartsWith("screen: choseLevelPanel |", Tap("btnLevel3"));
        Assert.StartsWith("screen: menuPanel |", Host.Command("back"));
        Tap("btnPlay");
        Game.audClick.Stop();
        // Level 2 opens because level 1 was passed, and the coin text shows the stored 7.
        Assert.Equal("screen: GamePanel | txtCoin=7 txtLevel=2", Tap("btnLevel2"));
        Assert.True(Game.audClick.isPlaying);
        Assert.Equal("Level/Level2(Clone)", Game.levelPre.name);
        Assert.Equal(GameMode.game, gameController.currentMode);
        Assert.False(Game.isTest);
    }

    [Fact]
    public void AnalyticsStartOnAndroidChannelWithLogging()
    {
        // A single step is enough, since the analytics calls are made at startup.
        Host.Wait(Host.Step);
        Assert.Contains("StartWithAppKeyAndChannelId YOUR_UMENG_APP_KEY android", output.ToString());
        Assert.Contains("SetLogEnabled True", output.ToString());
    }
}
