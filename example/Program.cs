// Builds the scene, then runs it on one command a line from standard input.
using System;
using System.Numerics;
using UnityEngine;

// Each point is its own scene object at (x, 0, 0), and its transform becomes one of the spawner's
// five init points.
Transform Point(float x) => new GameObject("point") { transform = { position = new Vector3(x, 0, 0) } }.transform;

Application.loadedLevelName = "scene1";
var zombie = new GameObject("Zombie");
// The chained assignment registers one state under "ewalk" and keeps that same instance in walk,
// so each printed line shows changes made to it through the zombie's Animation.
var walk = zombie.AddComponent<Animation>().states["ewalk"] = new AnimationState();
zombie.AddComponent<scene1scr>();
var head = new GameObject("Head") { transform = { parent = zombie.transform } };
head.AddComponent<zombiehead>().zombie1 = zombie;
var chest = new GameObject("Chest") { transform = { parent = zombie.transform } };
chest.AddComponent<zombiechest>().zombie1 = zombie;

var spawner = new GameObject("Spawner").AddComponent<InitZombies>();
spawner.Zombie1 = zombie;
(spawner.init1, spawner.init2, spawner.init3, spawner.init4, spawner.init5) = (Point(10), Point(20), Point(30), Point(40), Point(50));

var player = new GameObject("Player");
var capsule = new GameObject("Capsule") { transform = { parent = player.transform } };
capsule.AddComponent<PlayerCapsul>().Player = player;
new GameObject("Back").AddComponent<PressBack>();

for (string line; (line = Console.ReadLine()) != null;) {
	var words = line.Split(' ');
	switch (words[0]) {
		case "wait":
			// The bound is re-read on each pass and the step count rounds up: "wait 1.5" runs 6
			// quarter-second steps, while "wait 0.3" runs 2 steps, which is 0.5 seconds.
			for (var i = 0; i < float.Parse(words[1]) * 4; i++)
				Engine.Step(0.25f);
			break;
		// Only this step sees the key, because each later Step resets Input.key to None.
		case "key": Engine.Step(0.25f, Enum.Parse<KeyCode>(words[1])); break;
		// Each touch leaves one more tagged object in the scene, and the message climbs from the
		// capsule to Player.
		case "touch": capsule.SendMessageUpwards("OnTriggerEnter", new GameObject("hand") { tag = words[1] }.AddComponent<Collider>()); break;
		case "head": head.SendMessageUpwards("Headshotz"); break;
		case "chest": chest.SendMessageUpwards("chestDamage"); break;
		case "die": spawner.Life(); break;
	}
	// Copies get the name "Zombie(Clone)" from Instantiate.
	var spawned = GameObject.scene.FindAll(g => g.name == "Zombie(Clone)").ConvertAll(g => g.transform.position);
	Console.WriteLine($"{Time.time} [{string.Join(" ", spawned)}] ewalk {walk.enabled} {walk.wrapMode} {Application.loadedLevelName}");
}
