/*
 * Tests the game's dialogs through the real UI, with Host clicking named buttons and returning a
 * screen line that names the visible objects and texts. Enter seeds the coin balance and level
 * progress in PlayerPrefs, restarts, and picks a level from level select. The tests check which
 * dialogs open, whether Time.timeScale freezes, and what coin and progress values are written
 * back. Restart keeps the same prefs file, so the last test can read saved values after a new
 * start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests : Play
{
    [Fact]
    public void WinAndFailOpenTheirDialogsAndLeadOn()
    {
        Enter(0, 0);
        // A win is noticed within 0.02 s: the win dialog shows, time freezes, and progress for
        // index 0 is saved and shows in level select.
        Game.isWin = true;
        string screen = Host.Command("wait 0.02");
        Assert.Contains("winObj", screen);
        Assert.Contains("txtWin=娃他爹", screen);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt(memoryMessage.LEVEL + "0"));
        Assert.Equal("levelPic/open/1", Chose.btnLevel[0].GetComponent<Image>().sprite.name);
        Assert.Contains("txtLevel=1", Tap("btnWinRestart"));
        // Game.isWin is set again after the restart, and one step lets the win dialog open before
        // Next Level is tapped.
        Game.isWin = true;
        Host.Wait(Host.Step);
        Assert.Contains("txtLevel=2", Tap("btnWinNextLevel"));
        Assert.Equal("Level/Level2(Clone)", Game.levelPre.name);
        Assert.Equal(1, Time.timeScale);
        Game.isFail = true;
        Assert.Contains("failObj", Host.Command("wait 0.02"));
        GameObject failed = Game.levelPre;
        // A fail restart destroys the old level instance (== null) and loads a new one, staying in
        // game mode.
        Assert.DoesNotContain("failObj", Tap("btnFailRestart"));
        Assert.True(failed == null && Game.levelPre != null);
        Assert.Equal(GameMode.game, gameController.currentMode);
        Tap("btnPause");
        Tap("btnPauseChoseLevel");
        Tap("btnLevel1");
        // Reaching a level through pause and level select sets isTest, and a win then leads back
        // to level select instead of to the next level.
        Assert.True(Game.isTest);
        Game.isWin = true;
        Host.Wait(Host.Step);
        Assert.StartsWith("screen: choseLevelPanel |", Tap("btnWinNextLevel"));
    }

    [Fact]
    public void PauseFreezesAndLeadsToResumeRestartOrLevelSelect()
    {
        Enter(0, 0);
        Assert.Contains("PauseObj", Tap("btnPause"));
        Assert.Equal(0, Time.timeScale);
        Assert.DoesNotContain("PauseObj", Tap("btnPauseClose"));
        Assert.Equal(1, Time.timeScale);
        // The back command also opens the pause dialog and freezes time.
        Assert.Contains("PauseObj", Host.Command("back"));
        Assert.Equal(0, Time.timeScale);
        GameObject before = Game.levelPre;
        Assert.DoesNotContain("PauseObj", Tap("btnPauseRestart"));
        Assert.True(before == null && Game.levelPre.name == "Level/Level1(Clone)");
        Tap("btnPause");
        Assert.StartsWith("screen: choseLevelPanel |", Tap("btnPauseChoseLevel"));
        Assert.Equal(GameMode.menu, gameController.currentMode);
    }

    [Fact]
    public void HintCostsTenOnceThenReopensFree()
    {
        // 25 coins become 15, so a hint costs 10. Reopening offers btnPromptOver instead of
        // another charge, and the balance stays at 15.
        Enter(0, 25);
        Assert.Contains("promptObj", Tap("btnPrompt"));
        Assert.Contains("txtPrompt=想办法喊来王太医", Tap("btnPromptCost"));
        Assert.Equal(15, PlayerPrefs.GetInt(memoryMessage.COIN));
        Tap("btnPromptClose");
        Tap("btnPrompt");
        Assert.DoesNotContain("promptObj", Tap("btnPromptOver"));
        Assert.Equal(15, Game.coin);
    }

    [Fact]
    public void PictureHintClosedBringsTheTextBack()
    {
        // These four levels show a picture instead of the text hint. The image is read through a
        // Func because each Enter reloads the scene, and only then does Gm point at the new panel.
        foreach (var (index, picture) in new (int, System.Func<Image>)[] { (6, () => Gm.imgLevel7), (12, () => Gm.imgLevel13), (17, () => Gm.imgLevel18), (19, () => Gm.imgLevel20) })
        {
            Enter(index, 10);
            Tap("btnPrompt");
            Assert.DoesNotContain("txtPrompt", Tap("btnPromptCost"));
            Assert.True(picture().gameObject.activeSelf);
            Tap("btnPromptClose");
            Assert.True(Gm.txtPrompt.gameObject.activeSelf && !picture().gameObject.activeSelf);
        }
    }

    [Fact]
    public void HintWithTooFewCoinsOffersAdEvenAfterAHintBoughtOnAnotherLevel()
    {
        // The hint bought on level 2 spends all 10 coins, so level 1's hint offers the ad dialog,
        // and the ad button leads only to NoAdvObj.
        Enter(1, 10);
        Tap("btnPrompt");
        Tap("btnPromptCost");
        Tap("btnPromptClose");
        Tap("btnPause");
        Tap("btnPauseChoseLevel");
        Tap("btnLevel1");
        string screen = Tap("btnPrompt");
        Assert.Contains("UnPromptObj", screen);
        Assert.DoesNotContain("promptObj", screen);
        Assert.Contains("NoAdvObj", Tap("btnUnPromptAdv"));
        Assert.DoesNotContain("NoAdvObj", Tap("btnNoAdvClose"));
    }

    [Fact]
    public void SkipCostsFifteenAndPassesTheLevel()
    {
        // 29 coins become 14, so skipping costs 15, and progress for index 2 is saved. With 14
        // left, a second skip shows the not-enough dialog.
        Enter(2, 29);
        Assert.Contains("PassLevelObj", Tap("btnPassLevel"));
        Assert.Contains("passWinObj", Tap("btnPassLevelCost"));
        Assert.Equal(14, PlayerPrefs.GetInt(memoryMessage.COIN));
        Assert.Equal(1, PlayerPrefs.GetInt(memoryMessage.LEVEL + "2"));
        Assert.Contains("txtLevel=3", Tap("btnPassWR"));
        Assert.Contains("unPassLevelObj", Tap("btnPassLevel"));
        Assert.Contains("NoAdvObj", Tap("btnUnPassAdv"));
    }

    [Fact]
    public void CoinDialogFreezesUntilClosedAndHasNoAd()
    {
        Enter(0, 0);
        Assert.Contains("AddCoinObj", Tap("btnAddCoin"));
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("NoAdvObj", Tap("btnAddCoinAdv"));
        Assert.DoesNotContain("AddCoinObj", Tap("btnAddCoinClose"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void BalanceAndProgressAreReadBackAtTheNextStart()
    {
        // 12 coins minus the 10-coin hint leaves 2. The restart reads back that balance and level
        // 1's progress, so level 2 can be picked.
        Enter(0, 12);
        Tap("btnPrompt");
        Tap("btnPromptCost");
        Game.isWin = true;
        Host.Wait(Host.Step);
        Restart();
        Assert.Equal(2, Game.coin);
        Host.Wait(3.1f);
        Tap("btnPlay");
        Assert.Equal("levelPic/open/1", Chose.btnLevel[0].GetComponent<Image>().sprite.name);
        Assert.Contains("txtLevel=2", Tap("btnLevel2"));
    }
}
