using UnityEngine;

public class enemyKogel : MonoBehaviour {
    public GameObject gameoverText;
    private float snelheid;

    // Use this for initialization
    void Start () {
        snelheid = -0.5f;
    }
    
    // Update is called once per frame
    void Update () {
        // The bullet moves 0.5 units down per frame, so its speed depends on the frame rate.
        transform.Translate(0,snelheid,0);

        // Spawns game-over text once the aircraft is gone, and only while no object named
        // "text(Clone)" exists.
        if (GameObject.Find("vliegtuig") == null && GameObject.Find("text(Clone)") == null){ // als het vliegtuig is gestorven
            Instantiate(gameoverText, new Vector3(-3,0,0), Quaternion.identity);}
    }

    // collision detection
    void OnCollisionEnter(Collision bots){
        if (bots.gameObject.name == "vliegtuig"){ // kogel geraakt het vliegtuig
            Destroy (bots.gameObject);}
        
        if (bots.gameObject.name == "Onder"){ // kogel valt uit beeld
            Destroy (this.gameObject);}
    }
}
