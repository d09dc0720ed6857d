/*
 * Builds the game's scene and then drives it from standard input: each line sets two input axes
 * and a frame count, the scene steps that many frames, and the time and each active object's name,
 * position and text are printed. Build resets the shared static scene first, so it can be called
 * again.
 */
using System;
using UnityEngine;

// Plays Unity's part for the game: builds its scene, then feeds input lines and runs frames.
public class Example {
    public static void Build () {
        Scene.Reset();
        // Objects made with new GameObject but not passed to Add stay out of Scene.objects, so
        // they get no frames or collisions and serve only as sources for Instantiate.
        Vliegtuig vliegtuig = Add("vliegtuig", 0, 0).AddComponent<Vliegtuig>();
        vliegtuig.schietObj = new GameObject("prefKogel").AddComponent<kogelBeweeg>().transform;
        vliegtuig.blokObj = new GameObject("prefBlok").transform;
        vliegtuig.scoreText = Add("scoreText", -6, 7);
        vliegtuig.scoreText.AddComponent<TextMesh>();
        vliegtuig.text = Add("winText", -3, 0);
        vliegtuig.text.AddComponent<TextMesh>().text = "YOU WIN";
        // Being inactive, it is skipped by Find and by the printed list until SetActive(true) is
        // called.
        vliegtuig.text.SetActive(false);
        enemyKogel kogel = new GameObject("prefVijandKogel").AddComponent<enemyKogel>();
        kogel.gameoverText = new GameObject("text");
        kogel.gameoverText.AddComponent<TextMesh>().text = "YOU LOSE";
        Add("prefVijand", 0, 4).AddComponent<vijand>().schietObj = kogel.transform;
        Add("Boven", 0, 8).transform.localScale = new(20, 1, 1);
        Add("Onder", 0, -8).transform.localScale = new(20, 1, 1);
    }

    static GameObject Add (string name, float x, float y) {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        Scene.objects.Add(g);
        return g;
    }

    public static void Main () {
        Build();
        for (string line; (line = Console.ReadLine()) != null;){
            string[] w = line.Split(' ');
            // A line such as "0 1 40" sets LinRec 0 and Schot 1 and steps 40 frames, printing
            // t=0.8; a line with fewer than three words or a non-number throws.
            Input.axes["LinRec"] = float.Parse(w[0]);
            Input.axes["Schot"] = float.Parse(w[1]);
            for (int i = int.Parse(w[2]); i > 0; i--){
                Scene.Step();}
            Console.WriteLine($"t={Time.time:0.##}");
            foreach (GameObject g in Scene.Active()){
                Console.WriteLine($"{g.name} {g.transform.position.x:0.##} {g.transform.position.y:0.##} {g.GetComponent<TextMesh>()?.text}".TrimEnd());}
        }
    }
}
