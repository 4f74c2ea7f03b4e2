/*
 * Moves one enemy along a fixed nine-waypoint path at one unit per second, advanced by an external
 * fakeUpdate call each frame while the game is unpaused. Its integer life is lowered by takeDamage
 * and checked through isDead, and reaching the end of its route costs the player a shared life.
 */
using UnityEngine;

public class SpiderScript : MonoBehaviour
{
    private int facing;
    private int currentNode = 1;
    public int life = 1;
    public int level;
    Vector3[] pointArray;
    float tmpRandom;
    float dist;

    public void setValues(int tmpLife)
    {
        life = tmpLife;
        iniLocations();
        // Starts at the first waypoint facing the second, so moveDude heads toward index 1.
        transform.position = (pointArray[0]);
        transform.LookAt(pointArray[1]);
        currentNode = 1;

    }



    public void fakeUpdate()
    {
        if (!GameVariables.isPaused)
        {
            moveDude();
        }
    }


    private void iniLocations()
    {
        pointArray = new Vector3[9];
        pointArray[0] = new Vector3(0f, 0f, 2f);
        pointArray[1] = new Vector3(9f, 0f, 2f);
        pointArray[2] = new Vector3(9f, 0f, 5f);
        pointArray[3] = new Vector3(3f, 0f, 5f);
        pointArray[4] = new Vector3(3f, 0f, 10f);
        pointArray[5] = new Vector3(6f, 0f, 10f);
        pointArray[6] = new Vector3(6f, 0f, 8f);
        pointArray[7] = new Vector3(12f, 0f, 8f);
        pointArray[8] = new Vector3(15f, 0f, 8f);
    }


    public void setLevel(int tmpLevel)
    {
        level = tmpLevel;
        life = 1;
    }

    public int getValue()
    {
        int tmpValue = 1;
        return tmpValue;
    }

    public void takeDamage(float tmpDamage)
    {
        life -= (int)tmpDamage;
        if (life <= 1)
        {

        }
    }

    public Vector3 getPosition()
    {
        return (transform.position);
    }

    public float getLife()
    {
        return life;
    }

    public bool isDead()
    {
        if (life <= 0)
        {
            return true;
        }
        return false;
    }

    public void removeSpider()
    {
        Destroy(gameObject);
    }


    private void moveDude()
    {
        transform.Translate(Vector3.forward * Time.deltaTime);

        dist = Vector3.Distance(transform.position, pointArray[currentNode]);
        // The second test covers frames where the step of deltaTime units exceeds 0.04 and could
        // carry the spider past the waypoint; snapping to the point also clears accumulated drift.
        if (dist <= 0.04f || dist <= Time.deltaTime)
        {
            transform.position = pointArray[currentNode];
            currentNode++;
            transform.LookAt(pointArray[currentNode]);

            // Arriving at index 7 is the effective end. It zeroes life so the spider counts as
            // dead, and a lives total below zero ends the game with gui state 9.
            if (currentNode == 8)
            {
                life = 0;
                GameVariables.lives -= 1;
                if (GameVariables.lives < 0)
                {
                    GameVariables.mustSubmitScore = true;
                    GameVariables.isPaused = true;
                    GameVariables.guiState = 9;
                }
            }
        }
    }


}
