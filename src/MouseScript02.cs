/*
 * Turns the mouse into clicks on the field: while camState is 1 and the game is not paused, each
 * frame casts a ray from the main camera through the mouse onto the ground plane y = 0 and rounds
 * the hit to the nearest grid point, so a hit at (3.4, 0, 7.6) means hill (3, 8). In build mode
 * the builder marker follows that point, and a left click not over the GUI goes to the World
 * object's clickHill.
 */
using UnityEngine;

public class MouseScript02 : MonoBehaviour
{
    private int camState;
    private int mouseX;//hill under the mouse
    private int mouseY;//hill under the mouse
    private GameObject builder;

    void Start()
    {
        builder = new GameObject("Builder");
        //in-game view
        setPoisition(6, 6, 4);
        setCamState(1);
    }

    void Update()
    {
        if (camState == 1 && !GameVariables.isPaused)
        {
            Ray tmpRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            Plane tmpGround = new Plane(Vector3.up, Vector3.zero);
            float tmpDistance;
            if (tmpGround.Raycast(tmpRay, out tmpDistance))
            {
                Vector3 tmpPoint = tmpRay.GetPoint(tmpDistance);
                mouseX = Mathf.RoundToInt(tmpPoint.x);
                mouseY = Mathf.RoundToInt(tmpPoint.z);
                if (GameVariables.buildNr != 0)
                {
                    builder.transform.position = new Vector3(mouseX, 0f, mouseY);
                    GameVariables.hideBuilders = false;
                }
                //a click over a gui button is the gui's
                if (Input.GetMouseButtonDown(0) && GuiScript01.mouseOverGui == 0)
                {
                    GameObject.Find("/World").GetComponent<CreateWorldLvl01>().clickHill(mouseX, mouseY);
                }
            }
        }
        // This runs even while paused, so hiding the marker still takes effect.
        builder.SetActive(!GameVariables.hideBuilders);
    }

    public void setPoisition(int tmpX, int tmpY, int tmpZ)
    {
        transform.position = new Vector3(tmpX, tmpY, tmpZ);
    }

    public void setCamState(int tmpState)
    {
        camState = tmpState;
    }
}
