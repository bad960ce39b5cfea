// The host.
using System;
using System.Linq;
using UnityEngine;

// Plays the game headless: each argument, an "x,y" point, is one left click plus a simulated
// second, after which the mute flag and each object's components and position are printed;
// LoadLevel routes level changes to Load.
Application.LoadLevel = Load;
Load (0);
foreach (var click in args) {
	// "3,4" becomes (3, 4, 0); the appended 0 fills z.
	Input.mousePosition = new Vector3 (click.Split (',').Select (float.Parse).Append (0).ToArray ());
	Input.leftButtonDown = true;
	// 50 steps of 0.02 s give one second; Step clears the click after the first.
	for (int frame = 0; frame < 50; frame++) Engine.Step (0.02f);
	Console.WriteLine ((AudioListener.pause ? "muted " : "") + string.Join (" ", Engine.scene.Select (shown => string.Join ("+",
		shown.components.Select (component => component is TextMesh mesh ? mesh.text : component.GetType ().Name)) + " " + shown.transform.position)));
}

void Load (int level) {
	var explosion = new GameObject ();
	var body = new GameObject (new Collider (), new Rigidbody ());
	// Clearing after creating explosion and body drops them from the scene, so they serve only as
	// templates for Instantiate.
	Engine.scene.Clear ();
	if (level == 0) {
		new GameObject (new StartButton { sausageStart = new Texture2D { width = 256, height = 64 } });
		return;
	}
	var score = new TextMesh ();
	new GameObject (Camera.main = new Camera (), new ExplosionScript { explosion = explosion }, new GUImain { pooop = score }, score);
	new GameObject (new Collider { radius = 1 }, new Destroyer ()).transform.position = new Vector3 (0, -2, 0);
	new GameObject (new Spawner { obj = new[] { body } }).transform.position = 2 * Vector3.UnitY;
}
