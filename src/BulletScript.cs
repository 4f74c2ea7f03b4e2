/*
 * Moves a bullet along its local forward at 15 units per second, destroying it after one second.
 */
using UnityEngine;

public class BulletScript : MonoBehaviour
{
    private float counterDeath = 0;
    public void setDirection(Vector3 tmpDir)
    {
        transform.Translate(Vector3.up * 0.5f, Space.World);
        this.transform.LookAt(tmpDir);
    }
    void Update()
    {
        // Local forward, so the LookAt aim from setDirection sets the path.
        transform.Translate(Vector3.forward * Time.deltaTime * 15);
        // time to die
        counterDeath += Time.deltaTime;
        if (counterDeath >= 1f)
        {
            Destroy(this.gameObject);
        }
    }
}
