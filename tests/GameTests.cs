/*
 * Drives the game through the stub's shared static scene: each test starts from a fresh Build,
 * steps frames with fixed axis values, and checks positions, counts and texts at exact frame
 * counts. At 0.02 s per frame, 25 frames make half a second and 100 make two. Copies are found by
 * the "(Clone)" suffix that Instantiate adds. One test runs Example.Main against redirected
 * console input and output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the stand-in's scene, run one at a time.
public class GameTests {
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own Build and Scene.Reset.
    /// </summary>
    public GameTests () { Example.Build(); }

    static void Run (float linRec, float schot, int frames) {
        Input.axes["LinRec"] = linRec;
        Input.axes["Schot"] = schot;
        for (int i = 0; i < frames; i++){
            Scene.Step();}
    }

    /// <summary>
    /// Counts inactive objects too, by exact name.
    /// </summary>
    static int Count (string name) => Scene.objects.Count(g => g.name == name);

    /// <summary>
    /// Find skips inactive objects and gives null when there is no match, so this throws for an
    /// object that is gone or hidden.
    /// </summary>
    static float X (string name) => GameObject.Find(name).transform.position.x;

    static void At (string name, float x, float y) {
        Assert.Equal(x, X(name), 0.001f);
        Assert.Equal(y, GameObject.Find(name).transform.position.y, 0.001f);
    }

    [Fact]
    public void ExamplePrintsTheSceneThatTheInputLeadsTo () {
        Console.SetIn(new StringReader("0 1 40\n"));
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Example.Main();
        Assert.Contains("scoreText -6 7 Score: 1\nwinText -3 0 YOU WIN\n", output.ToString());
    }

    [Fact]
    public void StartPlacesAircraftAndSevenBlocks () {
        Run(0, 0, 1);
        At("vliegtuig", 0, -6);
        var blokken = Scene.objects.Where(g => g.name == "prefBlok(Clone)").Select(g => g.transform.position);
        Assert.Equal(new float[] { -3, -2, -1, 0, 1, 2, 3 }, blokken.Select(p => p.x));
        Assert.All(blokken, p => Assert.Equal(2, p.y));
    }

    [Fact]
    public void SteeringMovesAtSpeedWithinBounds () {
        // Twenty frames (0.4 s) at LinRec -1 move it from 0 to 1, so a negative axis steers right
        // at 2.5 units per second.
        Run(-1, 0, 20);
        At("vliegtuig", 1, -6);
        Run(-1, 0, 200);
        Assert.InRange(X("vliegtuig"), 2.9f, 3);
        Run(1, 0, 400);
        Assert.InRange(X("vliegtuig"), -3, -2.9f);
    }

    [Fact]
    public void FiringWaitsHalfASecondThenKeepsACooldown () {
        // Over 25 frames of steering it reaches x 1.25, which is where the first bullet appears,
        // one above it at y -5, on frame 26.
        Run(-1, 1, 25);
        Assert.Equal(0, Count("prefKogel(Clone)"));
        Run(0, 1, 1);
        At("prefKogel(Clone)", 1.25f, -5);
        Run(0, 1, 9);
        Assert.Equal(1, Count("prefKogel(Clone)"));
        Run(0, 1, 1);
        Assert.Equal(2, Count("prefKogel(Clone)"));
    }

    [Fact]
    public void BulletRisesRemovesBlockAndLeavesAtTop () {
        Run(0, 1, 26);
        Run(0, 0, 1);
        At("prefKogel(Clone)", 0, -4);
        // At one unit per frame, six frames bring the bullet from -4 to the blocks' row at y 2,
        // where it removes one of the seven.
        Run(0, 0, 6);
        Assert.Equal(6, Count("prefBlok(Clone)"));
        Run(0, 0, 5);
        Assert.Equal(1, Count("prefKogel(Clone)"));
        // This frame takes the bullet to y 8, the row of Boven, and it is gone by the end of the
        // frame.
        Run(0, 0, 1);
        Assert.Equal(0, Count("prefKogel(Clone)"));
    }

    [Fact]
    public void HitOnEnemyScoresAndWins () {
        Run(0, 1, 26);
        Run(0, 0, 8);
        Assert.Null(GameObject.Find("winText"));
        Run(0, 0, 1);
        Assert.Equal("Score: 1", GameObject.Find("scoreText").GetComponent<TextMesh>().text);
        Assert.Null(GameObject.Find("prefVijand"));
        // The win text becomes active only one frame after the hit.
        Run(0, 0, 1);
        Assert.NotNull(GameObject.Find("winText"));
    }

    [Fact]
    public void EnemyPatrolsAndFiresEveryTwoSeconds () {
        Run(0, 0, 150);
        At("prefVijand", -3, 4);
        Assert.Equal(0, Count("prefVijandKogel(Clone)"));
        Run(0, 0, 1);
        At("prefVijandKogel(Clone)", -3.02f, 3);
        int shots = 0;
        for (int i = 0; i < 100; i++){
            Run(0, 0, 1);
            // Exact equality with 3 matches only a bullet in its first frame, since a falling one
            // has moved on by the next.
            shots += Scene.objects.Count(g => g.transform.position.y == 3);}
        Assert.Equal(1, shots);
        At("prefVijandKogel(Clone)", -2.62f, 3);
        Run(0, 0, 350);
        At("prefVijand", 3.26f, 4);
    }

    [Fact]
    public void EnemyBulletFallsEndsGameOnceAndLeavesAtBottom () {
        Run(0, 0, 352);
        At("prefVijandKogel(Clone)", -0.62f, 2.5f);
        Run(0, 0, 20);
        Assert.Null(GameObject.Find("vliegtuig"));
        Run(0, 0, 4);
        At("text(Clone)", -3, 0);
        Assert.Equal(0, Count("prefVijandKogel(Clone)"));
        // After 600 more frames (12 s) there is still a single copy, so losing is shown only once.
        Run(0, 0, 600);
        Assert.Equal(1, Count("text(Clone)"));
    }
}
