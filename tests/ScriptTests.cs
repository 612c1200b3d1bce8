/*
 * Runs the scripts on the stub engine and checks what they do to it: pitch, hover force and prop
 * tilt, gizmo output, pylon logging, the logo fade and car motion. The stub scene, held keys and
 * loaded level are static, so they carry over between tests.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
    readonly StringWriter output = new();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test captures console output in its own
    /// writer.
    /// </summary>
    public ScriptTests() => Console.SetOut(output);

    static HoverCraft Craft(params Vector3[] thrusters)
    {
        new GameObject("prop1");
        new GameObject("prop2");
        return new HoverCraft { audio = new(), rigidbody = new(), propp = new(), thrusters = thrusters,
            hoverHeight = 2, thrustForce = 10, damping = 2, transform = { position = new(0, 2, 0) } };
    }

    [Fact]
    public void EngineSound()
    {
        var craft = Craft();
        craft.Start();
        Assert.True(craft.audio.isPlaying && craft.audio.clip == craft.propp);
        for (var i = 0; i < 100; i++) craft.enginerev();
        Assert.InRange(craft.audio.pitch, 4, 4.05f);
        craft.enginerevdown();
        Assert.True(craft.audio.pitch > 3.9f);
        for (var i = 0; i < 100; i++) craft.enginerevdown();
        Assert.InRange(craft.audio.pitch, 0.95f, 1);
    }

    [Fact]
    public void Hover()
    {
        var craft = Craft([new(1, -0.5f, 0)]);
        craft.rigidbody.velocity = Vector3.up;
        craft.FixedUpdate();
        Assert.Equal(3, craft.rigidbody.force.y, 3);
        foreach (var prop in new[] { "prop1", "prop2" })
            Assert.Equal(-0.866f, GameObject.Find(prop).transform.up.x, 3);
        // Force is cleared first because the stub Rigidbody only ever adds to it.
        craft.rigidbody.force = default;
        craft.transform.Rotate(180, 0, 0);
        craft.FixedUpdate();
        Assert.Equal(0, craft.rigidbody.force.y);
    }

    [Fact]
    public void ThrusterGizmos()
    {
        // With no rotation, TransformPoint adds the craft position (0, 2, 0) to each thruster,
        // which gives the two printed centers.
        Craft(new(1, 0, 0), new(0, 0, -1)).OnDrawGizmos();
        Assert.Contains("(1.00, 2.00, 0.00)", output.ToString());
        Assert.Contains("(0.00, 2.00, -1.00)", output.ToString());
    }

    [Fact]
    public void PylonHit()
    {
        var craft = Craft();
        // StartCoroutine runs each routine only to its first yield, so the log lines must come out
        // in that step: none for wall and one each for the two pylon names.
        foreach (var name in new[] { "wall", "pylon1", "pylon6" })
            craft.StartCoroutine(craft.OnCollisionEnter(new() { gameObject = new(name) }));
        Assert.Equal("hit the pylon\nhit the pylon\n", output.ToString());
    }

    [Fact]
    public void Splash()
    {
        var logo = new logofade { myGUItexture = new() };
        var splash = logo.StartCoroutine(logo.Start());
        List<float> alphas = [];
        while (splash.KeepWaiting()) alphas.Add(logo.myGUItexture.color.a);
        Assert.InRange(alphas.IndexOf(alphas.Max()), 145, 155);
        Assert.InRange(alphas.Count, 245, 255);
        Assert.True(alphas.Max() > 0.99f && alphas.Last() < 0.01f);
        Assert.Equal(1, Application.loadedLevel);
    }

    static Vector3 DriveOneSecond(params string[] keys)
    {
        // The static key set is replaced, so keys don't leak from one call to the next, and 50
        // steps of 0.02 s make one second.
        Input.heldKeys = [.. keys];
        var car = new moveit();
        for (var i = 0; i < 50; i++) car.FixedUpdate();
        return car.transform.position;
    }

    [Fact]
    public void Drive()
    {
        Assert.Equal(-5, DriveOneSecond().z, 3);
        Assert.True(DriveOneSecond("d").x < 0 && DriveOneSecond("a").x > 0);
    }
}
