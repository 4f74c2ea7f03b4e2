/*
 * Drives the wave clock as a state machine over shared GameVariables, ticked by fakeUpdate each
 * unpaused frame: waveType 0 is the opening countdown, 1 a break and 2 an active wave. timeCounter
 * times each phase, subCounter spaces spawns, and the spawnSpider flag hands each spawn to
 * canSpawn.
 */
using UnityEngine;

public class TimerSpawnScript 
{

    /// <summary>
    /// Starts in the opening countdown with 10 seconds before the first wave.
    /// </summary>
    public void reset()
    {
        GameVariables.timeCounter = 10f;
        GameVariables.subCounter = 10f;
        GameVariables.waveType = 0;
        GameVariables.spawnSpider = false;
    }

    /// <summary>
    /// Skips the rest of the countdown or break so the next fakeUpdate starts a wave; it has no
    /// effect during a wave.
    /// </summary>
    public void nextRound()
    {
        if(GameVariables.waveType == 0 || GameVariables.waveType == 1)
        {
            GameVariables.timeCounter = 0f;
        }
    }


    public void fakeUpdate()
    {
        if(!GameVariables.isPaused)
        {
            GameVariables.timeCounter -= Time.deltaTime * 1f;
            GameVariables.subCounter -= Time.deltaTime * 1f;
            if (GameVariables.waveType == 0)
            {
                if (GameVariables.timeCounter <= 0f)
                {
                    GameVariables.timeCounter = 15f;
                    GameVariables.subCounter = 1f;
                    GameVariables.waveType = 2;
                    GameVariables.gameLevel += 1;
                    GameVariables.spiderLife += GameVariables.spiderLifeCounter;
                    // On every fifth level, for example going from 4 to 5, the per-level life
                    // increment and goldCounter each rise by one.
                    if (GameVariables.gameLevel % 5 == 0)
                    {
                        GameVariables.spiderLifeCounter += 1;
                        GameVariables.goldCounter += 1;
                    }
                }
            }
            else if (GameVariables.waveType == 1)
            {
                if (GameVariables.timeCounter <= 0f)
                {
                    GameVariables.timeCounter = 15f;
                    GameVariables.subCounter = 1f;
                    GameVariables.waveType = 2;
                    GameVariables.gameLevel += 1;
                    GameVariables.spiderLife += GameVariables.spiderLifeCounter;
                    if (GameVariables.gameLevel % 5 == 0)
                    {
                        GameVariables.spiderLifeCounter += 1;
                        GameVariables.goldCounter += 1;
                    }
                }

            }
            else if (GameVariables.waveType == 2)
            {
                // The first spawn comes 1 second into the wave and then one every 1.5 seconds, so
                // a 15 second wave gives about ten spawn signals.
                if (GameVariables.subCounter <= 0f)
                {
                    GameVariables.spawnSpider = true;
                    GameVariables.subCounter = 1.5f;
                }
                if (GameVariables.timeCounter <= 0f)
                {
                    // After the wave, a 20 second break follows in state 1.
                    GameVariables.timeCounter = 20f;
                    GameVariables.waveType = 1;
                }
            }
        }
    }


    /// <summary>
    /// Reading clears the flag, so each signal yields at most one spawn even if it is polled
    /// several times.
    /// </summary>
    public bool canSpawn()
    {
        if (GameVariables.spawnSpider)
        {
            GameVariables.spawnSpider = false;
            return true;
        }
        else
        {
            return false;
        }
 
    }

    public int getSpawnTime()
    {
        if (GameVariables.waveType != 2)
        {
            return (int)GameVariables.timeCounter;
        }
        else
        {
            return 0;
        }
    }
}
