using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test starts the game as the host does, on a freshly loaded scene, and reads what the page is asked
public class GameTest
{
    /// <summary>
    /// Console output is captured here, so tests can read the page: lines that Application prints.
    /// </summary>
    protected StringWriter page = new StringWriter();

    public GameTest()
    {
        System.Console.SetOut(page);
        // GameVariables and Time are static and outlive a test, which is also why tests run one at
        // a time.
        GameVariables.resetValues();
        Time.deltaTime = 0.02f;
        Host.start();
    }

    protected string run(string tmpLine)
    {
        return Host.run(tmpLine);
    }

    // a click on the hill (x, y), where the camera's start view shows it
    protected string clickHill(int tmpX, int tmpY, string tmpMore = "")
    {
        return run("click " + (120 + 30 * tmpX) + " " + (345 - 30 * tmpY) + tmpMore);
    }

    protected static int count(string tmpName)
    {
        return Engine.objects.FindAll(o => o.activeSelf && o.name == tmpName).Count;
    }

    protected static T find<T>(string tmpName) where T : Component
    {
        return Engine.objects.Find(o => o.activeSelf && o.name == tmpName).GetComponent<T>();
    }
}
