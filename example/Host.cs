/*
 * Drives the game from standard input: start loads level 0 through Engine and lets frames pass,
 * then each typed line goes to run, which turns it into mouse, key or wait input on Input, steps
 * Engine frames and returns what the GUI drew plus the game counters. Input state is set before
 * the frames that should see it and cleared after them, so a held key or button lasts only for its
 * own command. An exception from a command, such as a missing argument or a number that will not
 * parse, is caught in Main and printed after a question mark, and the loop ends at end of input.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

// The host's part, as Unity's player would do it: loads the scene, runs frames, feeds the input
// typed on standard input (one command a line) and prints what the GUI drew.
public class Host
{
    static void Main()
    {
        Console.Write(start());
        string tmpLine;
        while ((tmpLine = Console.ReadLine()) != null)
        {
            try
            {
                Console.Write(run(tmpLine));
            }
            catch (Exception tmpException)
            {
                Console.WriteLine("? " + tmpException.Message);
            }
        }
    }

    // the game's one scene, level 0
    public static void loadScene()
    {
        GameObject tmpCamera = new GameObject("Main Camera");
        tmpCamera.AddComponent<MouseScript02>();
        tmpCamera.AddComponent<Camera>();
        GuiScript01 tmpGui = new GameObject("GUI").AddComponent<GuiScript01>();
        // Every public field of GuiScript01 typed Texture gets a fresh Texture named after the
        // field, so none of them is left null and each carries its field's name.
        foreach (FieldInfo tmpField in typeof(GuiScript01).GetFields())
        {
            if (tmpField.FieldType == typeof(Texture))
            {
                Texture tmpTexture = new Texture();
                tmpTexture.name = tmpField.Name;
                tmpField.SetValue(tmpGui, tmpTexture);
            }
        }
        // World and MyUnityObject are looked up elsewhere by these names as root paths, so
        // renaming them here breaks clicks on the field and score submission.
        new GameObject("World").AddComponent<CreateWorldLvl01>();
        new GameObject("MyUnityObject").AddComponent<NewKongLoader>();
    }

    // loads level 0 and lets the 10 frames pass in which GuiScript01 takes no click
    public static string start()
    {
        Engine.levels = new Action[] { loadScene };
        Engine.loadLevel(0);
        // This runs round(0.2 / Time.deltaTime) frames, which is ten when deltaTime is 0.02.
        return run("wait 0.2");
    }

    public static string run(string tmpLine)
    {
        // Runs of spaces are dropped, so a blank line yields no command and falls through to the
        // help text.
        string[] tmpWords = tmpLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string tmpCommand = tmpWords.Length > 0 ? tmpWords[0] : "";
        string tmpOut = "";
        if (tmpCommand == "move" || tmpCommand == "click")
        {
            // Y is given from the top of the screen and flipped for Input.mousePosition, which
            // counts from the bottom: with a screen 600 high, "click 100 50" puts the mouse at
            // (100, 550).
            Input.mousePosition = new Vector3(number(tmpWords[1]), Screen.height - number(tmpWords[2]), 0f);
            Input.keyHeld = tmpWords.Length > 3 && tmpWords[3] == "ctrl" ? "left ctrl" : "";
            // One frame with the mouse already moved but no button pressed lets the scripts see
            // the new position before the button goes down.
            runFrames(1);
            if (tmpCommand == "click")
            {
                Input.leftButtonDown = true;
                runFrames(1);
                Input.leftButtonDown = false;
                runFrames(10);
            }
            Input.keyHeld = "";
        }
        else if (tmpCommand == "key")
        {
            Input.keyDown = tmpWords[1];
            runFrames(1);
            Input.keyDown = "";
        }
        else if (tmpCommand == "wait")
        {
            // A result of zero or less runs no frames.
            runFrames((int)Math.Round(number(tmpWords[1]) / Time.deltaTime));
        }
        else if (tmpCommand == "objects")
        {
            foreach (GameObject tmpObject in Engine.objects)
            {
                // The wanted name is rebuilt from the remaining words joined by single spaces, so
                // "objects Main Camera" matches the camera; inactive objects are never listed.
                if (tmpObject.activeSelf && (tmpWords.Length == 1 || tmpObject.name == string.Join(" ", tmpWords, 1, tmpWords.Length - 1)))
                {
                    Vector3 tmpPosition = tmpObject.transform.position;
                    tmpOut += string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.##}, {2:0.##}, {3:0.##})\n", tmpObject.name, tmpPosition.x, tmpPosition.y, tmpPosition.z);
                }
            }
        }
        else if (tmpCommand == "kong")
        {
            // Only the word right after kong is sent; any further words are ignored.
            GameObject.Find("/MyUnityObject").SendMessage("OnKongregateAPILoaded", tmpWords[1]);
        }
        else
        {
            return "commands: move X Y, click X Y [ctrl], key NAME, wait S, objects [NAME], kong INFO\n";
        }
        return tmpOut + drawing();
    }

    private static void runFrames(int tmpCount)
    {
        for (int i = 0; i < tmpCount; i++)
        {
            Engine.runFrame();
        }
    }

    private static float number(string tmpText)
    {
        return float.Parse(tmpText, CultureInfo.InvariantCulture);
    }

    // what the last frame drew, then gold, lives, wave and page
    private static string drawing()
    {
        StringBuilder tmpOut = new StringBuilder();
        foreach (GUI.Drawn tmpDrawn in GUI.drawn)
        {
            tmpOut.Append("  " + tmpDrawn.rect.x + "," + tmpDrawn.rect.y + " " + tmpDrawn.what);
            if (tmpDrawn.color.Equals(Color.black))
            {
                tmpOut.Append(" (black)");
            }
            else if (tmpDrawn.color.Equals(Color.red))
            {
                tmpOut.Append(" (red)");
            }
            tmpOut.Append("\n");
        }
        tmpOut.Append("gold " + GameVariables.gold + "  lives " + GameVariables.lives + "  wave " + GameVariables.gameLevel + "  guiState " + GameVariables.guiState + "\n");
        return tmpOut.ToString();
    }
}
