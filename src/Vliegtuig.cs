using UnityEngine;

/// <summary>
/// Player aircraft: moves sideways within bounds, fires on a cooldown, spawns the bunker row at
/// start and keeps the score.
/// </summary>
public class Vliegtuig : MonoBehaviour {
    private float snelheid = 2.5f;
    private float volgendSchot = 0.5f; // 0.5 is het eerst schot dat gemaakt wordt
    private float vuurRate = 0.2f; // tijd tussen twee schoten
    private float rotation;

    public Transform schietObj; //kogel
    public Transform blokObj; //blok

    private int score;
    public GameObject text; // "YOU WIN" text
    public GameObject scoreText; // Score Text

    private GameObject gameoverText; // "YOU LOSE" text

    // Use this for initialization
    void Start () {
        transform.position = new Vector3(0,-6,0); // set vliegtuig op een pos

        // instantiate 7 bunkers
        for (int i = -3; i < 4; i++){
            // Offsets -3 to 3 around the start x of 0 place seven blocks at x = -3, -2, ..., 3,
            // all at y = 2.
            Instantiate(blokObj,new Vector3(transform.position.x + i,2,0),Quaternion.identity);}

        score = 0;
        // Find only returns active objects, so this text must be active in the scene when the game
        // starts.
        gameoverText = GameObject.Find("gameoverText");
    }

    // Update is called once per frame
    void Update () {
        rotation++;
        
        // translate vliegtuig naar links of rechts
        if (transform.position.x - Input.GetAxis("LinRec")*Time.deltaTime*snelheid > -3
            &&  transform.position.x - Input.GetAxis("LinRec")*Time.deltaTime*snelheid < 3){
            transform.Translate(-Input.GetAxis("LinRec")*Time.deltaTime*snelheid,0,0);}
        
        // schot
        if (Input.GetAxis("Schot") == 1 && Time.time >= volgendSchot){
            Instantiate(schietObj, new Vector3(transform.position.x,transform.position.y+1,0), Quaternion.identity);
            // Cooldown: after a shot at 1.0 s, the next one is allowed from 1.2 s on.
            volgendSchot = Time.time + vuurRate;
        }

        if (GameObject.Find("prefBlock(Copy)")){ // doe iets wanneer met de blokken
            print("test");}
        
        if (GameObject.Find("prefVijand") == null){ // vijand is gestorven
            text.SetActive(true);}
    }

    /// <summary>
    /// Called by a player bullet each time it hits the enemy.
    /// </summary>
    public void Score(){ // score telt op
        score++;
        scoreText.GetComponent<TextMesh> ().text = "Score: " + score; }

    // collision detection
    void OnCollisionEnter(Collision bots){
    }
}
