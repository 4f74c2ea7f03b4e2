/*
 * Holds a pair of integer grid coordinates on a component, which are set and read through plain
 * accessor methods.
 */
using UnityEngine;

public class HillScript : MonoBehaviour
{
    private int xPosition;
    private int yPosition;

    
    public void setX(int tmpValue)
    {
    	xPosition = tmpValue;
    }
    
    public void setY(int tmpValue)
    {
    	yPosition = tmpValue;
    }
    
    public int getX()
    {
    	return xPosition;
    }
    
    public int getY()
    {
    	return yPosition;
    }
}
