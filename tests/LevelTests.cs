using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void Level27GoodWinsBadFailsFirstPressOnly()
    {
        level27 level = Add<level27>(Level(26), "level27");
        Load(level.gameObject);
        Click(level.btnGood);
        Click(level.btnBad);
        Assert.True(Game.isWin);
        Assert.False(Game.isFail);
        Assert.True(Gm.winObj.activeSelf);
        Assert.StartsWith("理发师", Gm.txtWin.text);
    }
}
