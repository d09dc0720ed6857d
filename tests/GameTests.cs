using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
    [Fact]
    public void ExamplePrintsTheSceneThatTheInputLeadsTo () {
        Console.SetIn(new StringReader("0 1 40\n"));
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Example.Main();
        Assert.Contains("scoreText -6 7 Score: 1\n", output.ToString());
        Assert.Contains("winText -3 0 YOU WIN\n", output.ToString());
        Assert.DoesNotContain("prefVijand", output.ToString());
    }
}
