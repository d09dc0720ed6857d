using System;
using System.Globalization;
using UnityEngine;

// Plays Unity's part for the game: loads its scene, then feeds input lines and runs frames.
public class Example {
    public static void Build () {
        Scene.Reset();
        Vliegtuig vliegtuig = Add("vliegtuig", 0, 0).AddComponent<Vliegtuig>();
        vliegtuig.schietObj = new GameObject("prefKogel").transform;
        vliegtuig.schietObj.gameObject.AddComponent<kogelBeweeg>();
        vliegtuig.blokObj = new GameObject("prefBlok").transform;
        vliegtuig.scoreText = Add("scoreText", -6, 7);
        vliegtuig.scoreText.AddComponent<TextMesh>();
        vliegtuig.text = Add("winText", -3, 0);
        vliegtuig.text.AddComponent<TextMesh>().text = "YOU WIN";
        vliegtuig.text.SetActive(false);

        GameObject kogel = new GameObject("prefVijandKogel");
        kogel.AddComponent<enemyKogel>().gameoverText = new GameObject("text");
        kogel.GetComponent<enemyKogel>().gameoverText.AddComponent<TextMesh>().text = "YOU LOSE";
        Add("prefVijand", 0, 4).AddComponent<vijand>().schietObj = kogel.transform;
        Add("Boven", 0, 8).transform.localScale = new Vector3(20, 1, 1);
        Add("Onder", 0, -8).transform.localScale = new Vector3(20, 1, 1);
    }

    static GameObject Add (string name, float x, float y) {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        Scene.objects.Add(g);
        return g;
    }

    public static void Main () {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Build();
        for (string line; (line = Console.ReadLine()) != null;){
            string[] w = line.Split(' ');
            Input.SetAxis("LinRec", float.Parse(w[0]));
            Input.SetAxis("Schot", float.Parse(w[1]));
            for (int i = 0; i < int.Parse(w[2]); i++){
                Scene.Step();}
            Console.WriteLine("t=" + Time.time.ToString("0.##"));
            foreach (GameObject g in Scene.objects.FindAll(g => g.activeSelf)){
                Console.WriteLine($"{g.name} {g.transform.position.x:0.##} {g.transform.position.y:0.##} {g.GetComponent<TextMesh>()?.text}".TrimEnd());}
        }
    }
}
