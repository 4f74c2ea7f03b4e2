/*
 * Drives the economy buildings through the host's commands: research opens the page at (112, 240),
 * presses a button and goes back with (60, 27), and build opens the page at (72, 240), presses a
 * button and clicks a hill. Each test sets GameVariables.gold directly and checks what is spent,
 * paid and built.
 */
using UnityEngine;
using Xunit;

public class EconomyTests : GameTest
{
    private void research(string tmpButton)
    {
        run("click 112 240");
        run("click " + tmpButton);
        run("click 60 27");
    }

    private void build(string tmpButton, int tmpX, int tmpY)
    {
        run("click 72 240");
        run("click " + tmpButton);
        clickHill(tmpX, tmpY);
    }

    [Fact]
    public void windmillPaysEachIntervalAndUpgradesShortenIt()
    {
        GameVariables.gold = 60;
        research("45 245");
        build("32 240", 5, 3);
        Assert.Equal(1, count("Windmill"));
        // The 60 gold cover the research at (45, 245), which costs 10, and the windmill's 50.
        Assert.Equal(0, GameVariables.gold);
        string tmpPanel = clickHill(5, 3);
        Assert.True(GameVariables.economyIsSelected);
        Assert.Contains("\"inteval: 10s\"", tmpPanel);
        Assert.Contains("\"left: 9s\"", tmpPanel);
        // The panel showed 9 s left, so 9.8 s more carry past the first interval and pay 1 gold.
        run("wait 9.8");
        Assert.Equal(1, GameVariables.gold);
        GameVariables.gold = 50;
        Assert.Contains("\"inteval: 9s\"", run("click 45 225"));
        Assert.Equal(0, GameVariables.gold);
        run("wait 19");
        // At the upgraded 9 s interval, 19 s hold two more payments.
        Assert.Equal(2, GameVariables.gold);
    }

    [Fact]
    public void smithyLowersPricesAndAcademyRaisesDamageUntilSold()
    {
        GameVariables.gold = 300;
        research("145 295");
        research("195 345");
        build("72 240", 5, 3);
        Assert.Equal(200, GameVariables.gold);
        run("click 32 240");
        Assert.Contains("\"Cost: 9\"", run("move 30 240"));
        run("click 30 240");
        clickHill(6, 3);
        // While the smithy stands, the arrow tower costs 9 instead of 10.
        Assert.Equal(191, GameVariables.gold);
        build("112 240", 7, 3);
        Assert.Equal(142, GameVariables.gold);
        Assert.Contains("\"Damage: 1.02\"", clickHill(6, 3));
        clickHill(7, 3);
        run("click 45 275");
        Assert.Contains("\"Damage: 1\"", clickHill(6, 3));
        clickHill(5, 3);
        run("click 45 275");
        // Each of the two sales returns 25 gold.
        Assert.Equal(142 + 25 + 25, GameVariables.gold);
        Assert.Equal(0, count("Smithy") + count("Academy"));
        run("click 32 240");
        Assert.Contains("\"Cost: 10\"", run("move 30 240"));
    }

    [Fact]
    public void economyButtonsBuildNothingWithoutResearchOrGold()
    {
        GameVariables.gold = 100;
        build("32 240", 5, 3);
        Assert.Equal(0, count("Windmill"));
        GameVariables.gold = 59;
        run("click 60 27");
        research("45 245");
        build("32 240", 5, 3);
        Assert.Equal(0, count("Windmill"));
        // The research still takes its 10, which leaves 49, too little for the windmill.
        Assert.Equal(49, GameVariables.gold);
    }
}
