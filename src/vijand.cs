using UnityEngine;

public class vijand : MonoBehaviour {
    public GameObject enemy;
    public Transform schietObj;
    private float vliegSnelheid;
    private float volgendSchot = 3.0f;
    private float vuurRate = 2.0f;

    // Use this for initialization
    void Start () {
        vliegSnelheid = 0.02f;
    }
    
    // Update is called once per frame
    void Update () {
        // The direction flips once x passes ±3.8. The check runs before moving, so the enemy
        // overshoots by up to one step.
        if (transform.position.x < -3.8f || transform.position.x > 3.8f){ // vijand blijft binnen het scherm
            vliegSnelheid *= -1;} // richting omkeren
        
        transform.Translate(-vliegSnelheid,0,0);

        // The first shot fires at 3 s and then one every 2 s, spawned one unit below the enemy.
        if (Time.time >= volgendSchot){ // schietkogel enemy
            Instantiate(schietObj, new Vector3(transform.position.x,transform.position.y-1,0), Quaternion.identity);
            volgendSchot = Time.time + vuurRate;
        }
    }
}
