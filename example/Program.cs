// The start: plays the engine's part on the Unity stand-in and prints what came of it.
using UnityEngine;
using static System.Console;

// Each argument becomes a held key that Input.GetKey reports for the whole run, so passing d or a
// changes where the car ends up.
Input.heldKeys.UnionWith(args);
new GameObject("prop1");
new GameObject("prop2");
var pylon = new GameObject("pylon1");
var craft = new HoverCraft
{
    audio = new(), rigidbody = new(), propp = new(), thrusters = [new(1, 0, 1), new(-1, 0, 1), new(0, 0, -1)],
    hoverHeight = 2, thrustForce = 10, damping = 2, transform = { position = new(0, 1.5f, 0) }
};
var car = new moveit();
var logo = new logofade { myGUItexture = new() };

craft.Start();
car.Start();
craft.FixedUpdate();
WriteLine($"force {craft.rigidbody.force}, prop1 up {GameObject.Find("prop1").transform.up}");
craft.OnDrawGizmos();
for (var i = 0; i < 5; i++) craft.enginerev();
craft.enginerevdown();
WriteLine($"pitch {craft.audio.pitch}");
// Each KeepWaiting call plays one frame, and the empty loop runs the pylon routine to its end.
for (var hit = craft.StartCoroutine(craft.OnCollisionEnter(new() { gameObject = pylon })); hit.KeepWaiting();) { }
for (var i = 0; i < 50; i++) car.FixedUpdate();
WriteLine($"car at {car.transform.position}");
// The splash is driven frame by frame the same way, so it finishes before its alpha and the loaded
// level are printed.
for (var splash = logo.StartCoroutine(logo.Start()); splash.KeepWaiting();) { }
WriteLine($"logo alpha {logo.myGUItexture.color.a:F2}, level {Application.loadedLevel}");
