/*
 * Builds, upgrades and sells towers through clicks on pages and hills. It checks the gold, the
 * Builder and Range objects, buildNr and the spiders a tower kills; one test drives TowerScript's
 * methods directly.
 */
using UnityEngine;
using Xunit;

public class TowerTests : GameTest
{
    private void chooseArrowTower()
    {
        run("click 32 240");
        run("click 30 240");
    }

    [Fact]
    public void arrowTowerIsBuiltOnlyOnAFreeHillWithTheGold()
    {
        chooseArrowTower();
        Assert.Equal(1, count("Builder"));
        clickHill(5, 3);
        Assert.Equal((5f, 3f), (find<TowerScript>("Tower").transform.position.x, find<TowerScript>("Tower").transform.position.z));
        // Of the starting 20 gold the arrow tower takes 10, and the Builder object is gone once
        // the tower is placed.
        Assert.Equal(10, GameVariables.gold);
        Assert.Equal(0, GameVariables.buildNr);
        Assert.Equal(0, count("Builder"));
        chooseArrowTower();
        clickHill(5, 2);
        clickHill(5, 3);
        // Neither click builds; the second fails because (5, 3) already holds a tower.
        Assert.Equal(1, count("Tower"));
        GameVariables.gold = 30;
        clickHill(6, 3, " ctrl");
        // With ctrl held the choice stays at buildNr 1, so the next plain click builds again and
        // then clears it. The 30 gold pay for two towers at 10 each, leaving 10.
        Assert.Equal(1, GameVariables.buildNr);
        clickHill(7, 3);
        Assert.Equal(3, count("Tower"));
        Assert.Equal(10, GameVariables.gold);
        Assert.Equal(0, GameVariables.buildNr);
        chooseArrowTower();
        GameVariables.gold = 9;
        clickHill(8, 3);
        Assert.Equal(3, count("Tower"));
    }

    [Fact]
    public void towerShootsPassingSpidersForGold()
    {
        chooseArrowTower();
        clickHill(5, 3);
        GameVariables.goldUnlocked02 = true;
        run("click 570 115");
        int tmpBullets = 0;
        for (int i = 0; i < 400; i++)
        {
            Engine.runFrame();
            tmpBullets = System.Math.Max(tmpBullets, count("Bullet"));
        }
        short tmpKills = find<TowerScript>("Tower").getKills();
        Assert.True(tmpKills > 0);
        Assert.True(tmpBullets > 0);
        // With goldUnlocked02 set each kill pays 11, added to the 10 left after building. Each
        // kill also removes one of the wave's 5 spiders.
        Assert.Equal(10 + 11 * tmpKills, GameVariables.gold);
        Assert.Equal(5 - tmpKills, count("Spider"));
    }

    [Fact]
    public void otherTowersNeedTheirResearchAndTheirPrice()
    {
        run("click 32 240");
        GameVariables.gold = 500;
        run("click 72 240");
        Assert.Equal(1, GameVariables.guiState);
        GameVariables.towerUnlocked01 = true;
        GameVariables.gold = 49;
        run("click 72 240");
        // The button at (72, 240) does nothing without towerUnlocked01, or with less than 50 gold.
        Assert.Equal(1, GameVariables.guiState);
        GameVariables.gold = 50;
        run("click 72 240");
        Assert.Equal(2, GameVariables.buildNr);
    }

    [Fact]
    public void bulletsLiveOneSecondAtAnyFrameRate()
    {
        Time.deltaTime = 0.04f;
        new GameObject("Bullet").AddComponent<BulletScript>();
        run("wait 0.9");
        Assert.Equal(1, count("Bullet"));
        run("wait 0.2");
        // At 0.04 s a frame the bullet still stands after 0.9 s and is gone by 1.1 s, so its life
        // is counted in time, not frames.
        Assert.Equal(0, count("Bullet"));
    }

    [Fact]
    public void selectedTowerIsUpgradedAndSold()
    {
        chooseArrowTower();
        clickHill(5, 3);
        string tmpPanel = clickHill(5, 3);
        Assert.True(GameVariables.towerIsSelected);
        Assert.Equal(1, count("Range"));
        foreach (string tmpText in new[] { "Level: 1", "Damage: 1", "Range: 2", "Kills: 0", "Cost: 10" })
        {
            Assert.Contains("\"" + tmpText + "\"", tmpPanel);
        }
        Assert.Contains("\"Cost: 15\" (red)", run("click 45 225"));
        Assert.Equal(2, find<TowerScript>("Tower").getLevel());
        Assert.Equal(0, GameVariables.gold);
        run("click 45 225");
        Assert.Equal(2, find<TowerScript>("Tower").getLevel());
        GameVariables.gold = 100;
        // With 100 gold this click buys level 3 for 15. That is the highest level, so the panel
        // reads Max Level and the next click buys nothing.
        Assert.Contains("\"Max Level\"", run("click 45 225"));
        run("click 45 225");
        Assert.Equal(3, find<TowerScript>("Tower").getLevel());
        Assert.Equal(85, GameVariables.gold);
        run("click 45 275");
        // Selling pays 17 and removes the tower, its Range object and the selection.
        Assert.Equal(85 + 17, GameVariables.gold);
        Assert.Equal(0, count("Tower"));
        Assert.Equal(0, count("Range"));
        Assert.False(GameVariables.towerIsSelected);
        Assert.Equal(0, GameVariables.guiState);
    }

    [Fact]
    public void clickOnAGuiButtonOverTheFieldBuildsNothing()
    {
        chooseArrowTower();
        run("click 108 40");
        Assert.Equal(0, count("Tower"));
        Assert.Equal(0, GameVariables.guiState);
        Assert.Equal(20, GameVariables.gold);
    }

    [Fact]
    public void upgradeCostDamageAndLevelFollowTheBuffsAndResearch()
    {
        TowerScript tmpTower = new GameObject("Tower").AddComponent<TowerScript>();
        tmpTower.setValues(2, 5, 3);
        GameVariables.buffValue01 = 10;
        GameVariables.buffValue02 = 50;
        Assert.Equal(22, tmpTower.getUpgradeCosts());
        Assert.True(tmpTower.canUpdate01(22));
        Assert.Equal(4.5f, tmpTower.getDamage());
        tmpTower.upgrade();
        tmpTower.upgrade();
        // With maxUpgradeLvl unchanged, the tower cannot go past level 3. Raising the limit by 6
        // lets it reach the new maximum, where it stops again.
        Assert.False(tmpTower.canUpdate02(GameVariables.maxUpgradeLvl));
        GameVariables.maxUpgradeLvl += 6;
        for (int i = 3; i < GameVariables.maxUpgradeLvl; i++)
        {
            tmpTower.upgrade();
        }
        Assert.False(tmpTower.canUpdate02(GameVariables.maxUpgradeLvl));
        Assert.Equal(GameVariables.sellValue02[8], tmpTower.getSellValue());
    }
}
