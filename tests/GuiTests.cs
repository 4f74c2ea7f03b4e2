/*
 * Checks the menu pages and popups by moving and clicking the mouse at fixed screen points. It
 * reads the frame's drawn labels and colours, the game's state numbers, the lines printed for the
 * web page, the reloaded scene and the sound volume.
 */
using UnityEngine;
using Xunit;

public class GuiTests : GameTest
{
    [Fact]
    public void pagesOpenAndBackReturns()
    {
        Assert.Contains("\"Build Towers\"", run("move 32 240"));
        run("click 32 240");
        Assert.Equal(1, GameVariables.guiState);
        Assert.Contains("\"Cost: 10\" (black)", run("move 30 240"));
        GameVariables.gold = 9;
        // The cost label is black while gold reaches the price of 10, and red once gold drops to
        // 9.
        Assert.Contains("\"Cost: 10\" (red)", run("move 30 240"));
        Assert.Contains("\"Back\"", run("move 60 27"));
        run("click 60 27");
        Assert.Equal(0, GameVariables.guiState);
        run("click 72 240");
        Assert.Equal(2, GameVariables.guiState);
        run("click 60 27");
        run("click 112 240");
        Assert.Equal(5, GameVariables.guiState);
        run("click 60 27");
        Assert.Equal(0, GameVariables.guiState);
    }

    [Fact]
    public void researchTakesTheGoldOnlyWhenThereIsEnough()
    {
        run("click 112 240");
        GameVariables.gold = 80;
        run("click 95 245");
        run("click 195 295");
        run("click 45 345");
        Assert.True(GameVariables.goldUnlocked03);
        // Of the 80 gold, goldUnlocked03 takes 60 and the next two researches take 10 each. With 0
        // left, the last research is refused and maxUpgradeLvl stays 3.
        Assert.Equal(20, GameVariables.gold);
        run("click 45 245");
        Assert.True(GameVariables.economyUnlocked01);
        Assert.Equal(10, GameVariables.gold);
        run("click 145 245");
        Assert.True(GameVariables.towerUnlocked01);
        Assert.Equal(0, GameVariables.gold);
        run("click 45 295");
        Assert.False(GameVariables.upgradeUnlocked02);
        Assert.Equal(3, GameVariables.maxUpgradeLvl);
        Assert.Equal(0, GameVariables.gold);
    }

    [Fact]
    public void exitPopupEndPageAndMainMenu()
    {
        run("click 60 27");
        // On page 0, (60, 27) opens the exit popup, state 4, which pauses the game.
        Assert.Equal(4, GameVariables.guiState);
        Assert.True(GameVariables.isPaused);
        run("click 344 257");
        Assert.Equal(0, GameVariables.guiState);
        Assert.False(GameVariables.isPaused);
        run("click 60 27");
        run("click 225 248");
        Assert.Equal(9, GameVariables.guiState);
        run("click 58 94");
        Assert.Contains("page: open http://www.kongregate.com/", page.ToString());
        GameVariables.gold = 99;
        GameObject tmpWorld = GameObject.Find("/World");
        run("click 95 45");
        // Restarting from the end page reloads the scene. Gold is back to its starting 20, page
        // and pause are cleared, and a new World object replaces the old one.
        Assert.Equal(20, GameVariables.gold);
        Assert.Equal(0, GameVariables.guiState);
        Assert.False(GameVariables.isPaused);
        Assert.NotSame(tmpWorld, GameObject.Find("/World"));
        Assert.Equal(1, count("World"));
    }

    [Fact]
    public void escapeGoesToTheFirstPageAndTheStartView()
    {
        MouseScript02 tmpCamera = GameObject.Find("/Main Camera").GetComponent<MouseScript02>();
        tmpCamera.setPoisition(1, 2, 3);
        run("click 32 240");
        run("key escape");
        Assert.Equal(0, GameVariables.guiState);
        Vector3 tmpPosition = tmpCamera.transform.position;
        // Escape also puts the camera back at its start view, (6, 6, 4), whatever setPoisition
        // set.
        Assert.Equal((6f, 6f, 4f), (tmpPosition.x, tmpPosition.y, tmpPosition.z));
        run("click 60 27");
        run("key escape");
        Assert.False(GameVariables.isPaused);
        run("click 60 27");
        run("click 225 248");
        run("key escape");
        // On the end page, state 9, escape changes nothing.
        Assert.Equal(9, GameVariables.guiState);
    }

    [Fact]
    public void soundSliderSetsTheVolume()
    {
        Assert.DoesNotContain("slider", run("move 125 27"));
        Assert.Contains("slider 5", run("click 125 27"));
        run("click 225 35");
        Assert.Equal(8f, GameVariables.soundVolume, 3);
        // The slider's 8 becomes AudioListener.volume 0.8, a tenth of it.
        Assert.Equal(0.8f, AudioListener.volume, 3);
    }

    [Fact]
    public void kongregateApiIsAskedForAndAnswered()
    {
        Assert.Contains("kongregateUnitySupport.initAPI('MyUnityObject', 'OnKongregateAPILoaded')", page.ToString());
        run("kong 7|alice|token");
        NewKongLoader tmpLoader = GameObject.Find("/MyUnityObject").GetComponent<NewKongLoader>();
        // The host's kong line answers the page's call, and the name it carries is read back from
        // NewKongLoader's private username field by reflection.
        Assert.Equal("alice", typeof(NewKongLoader).GetField("username", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tmpLoader));
    }
}
