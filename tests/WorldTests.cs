/*
 * Runs the map itself: the wave countdown and the skip button, and the spiders' walk along the
 * path at any frame rate. It also covers the lives lost at the path's end, up to the end page and
 * the score sent to the page.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    [Fact]
    public void wavesStartAfterTheCountdownOrTheSkipButton()
    {
        run("wait 9.6");
        Assert.Equal(0, GameVariables.gameLevel);
        // The countdown ends at 10 s, and the wave number 1 is drawn at (394, 68).
        Assert.Contains("394,68 \"1\"", run("wait 0.4"));
        run("wait 1.5");
        SpiderScript tmpSpider = find<SpiderScript>("Spider");
        Assert.Equal(2, tmpSpider.life);
        tmpSpider.takeDamage(1);
        Assert.False(tmpSpider.isDead());
        float tmpX = tmpSpider.transform.position.x;
        run("wait 1");
        // Spiders walk 1 unit a second along x here.
        Assert.Equal(tmpX + 1f, tmpSpider.transform.position.x, 2);
        run("wait 14");
        Assert.Equal(1, GameVariables.waveType);
        run("click 570 115");
        Assert.Equal(2, GameVariables.gameLevel);
        run("wait 1");
        // The skipped-to wave's spiders have 3 life, one more than the first wave's 2.
        Assert.Equal(3, Engine.objects.FindLast(o => o.name == "Spider").GetComponent<SpiderScript>().life);
    }

    [Fact]
    public void spidersTurnAtTheCornersAtALowFrameRate()
    {
        Time.deltaTime = 0.24f;
        SpiderScript tmpSpider = new GameObject("Spider").AddComponent<SpiderScript>();
        tmpSpider.setValues(2);
        for (int i = 0; i < 60; i++)
        {
            tmpSpider.fakeUpdate();
        }
        // Even at 0.24 s a frame, 60 steps bring the spider round the corners to z 5.
        Assert.Equal(5f, tmpSpider.transform.position.z, 2);
    }

    [Fact]
    public void spidersAtTheEndTakeLivesUntilTheGameIsOver()
    {
        HashSet<(int, int)> tmpHills = new HashSet<(int, int)>();
        foreach (GameObject tmpHill in Engine.objects.FindAll(o => o.name == "Hill"))
        {
            tmpHills.Add(((int)tmpHill.transform.position.x, (int)tmpHill.transform.position.z));
        }
        // The hills are the map's 16 by 12 cells less 38, and no spider ever stands on one.
        Assert.Equal(16 * 12 - 38, tmpHills.Count);
        Assert.DoesNotContain((15, 8), tmpHills);
        while (GameVariables.lives == 5)
        {
            Engine.runFrame();
            foreach (GameObject tmpSpider in Engine.objects.FindAll(o => o.name == "Spider"))
            {
                Assert.DoesNotContain((Mathf.RoundToInt(tmpSpider.transform.position.x), Mathf.RoundToInt(tmpSpider.transform.position.z)), tmpHills);
            }
        }
        Assert.Equal(4, Regex.Matches(run("wait 0.1"), "GUIBtnTextureB07").Count);
        Assert.False(GameVariables.isPaused);
        run("wait 10");
        Assert.Equal(9, GameVariables.guiState);
        Assert.True(GameVariables.isPaused);
        // The end page comes after 10 s more, paused, and the score is submitted exactly once.
        Assert.Single(Regex.Matches(page.ToString(), "page: call kongregate.stats.submit\\('Score', " + GameVariables.gameLevel + "\\)"));
    }
}
