using UnityEngine;

public class kogelBeweeg : MonoBehaviour {
    private float snelheid;
    public int score;

    // http://answers.unity3d.com/questions/1067598/c-static-awake-start-and-update-how-do-they-work.html (meest up-to-date uitleg)
    private Vliegtuig vg; // gettie instantie wordt gemaakt in het script die van het type Vliegtuig is

    // Use this for initialization
    void Start () {
        snelheid = 1.0f;
        // An object named "vliegtuig" must exist when the bullet starts, or this lookup fails.
        vg = GameObject.Find("vliegtuig").GetComponent<Vliegtuig>(); // sleep instantie van type Vliegtuig
    }
    
    // Update is called once per frame
    void Update () {
        // The bullet moves one unit up per frame, independent of deltaTime.
        transform.Translate(0,snelheid,0);
    }
    
    // collision detection
    void OnCollisionEnter(Collision bots){
        if (bots.gameObject.name == "Boven"){
            Destroy (gameObject);}
        
        if (bots.gameObject.name == "prefBlok(Clone)"){ //  geraakt blok 
            Destroy (bots.gameObject);}

        if (bots.gameObject.name == "prefVijand"){ // geraakt vijand
            // The score is raised before the enemy is destroyed. The aircraft's Update then sees
            // the enemy missing and shows the win text.
            vg.Score();
            Destroy (bots.gameObject);}
    }
}
