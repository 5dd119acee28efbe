// Plays the Unity engine's part: the scene and the frame loop.
// Arguments: X Y Z SECONDS, the target's position and how long SHOOT is held.
using UnityEngine;

class Example {
	static void Main(string[] args) {
		var a = System.Array.ConvertAll(args, float.Parse);
		var player = new GameObject("PLAYER");
		player.AddComponent<HIDECURSOR>().Start();
		var gun = new GameObject("gun").AddComponent<sparo>();
		gun.shootaudio = gun.gameObject.AddComponent<AudioSource>();
		gun.sfera = new GameObject("sfera") { position = new Vector3(a[0], a[1], a[2]) };
		gun.MAIN = new GameObject("MAIN");
		gun.projectile = new GameObject("shot").AddComponent<Rigidbody>();
		gun.cam = player.AddComponent<Camera>();
		gun.shootingActive = true;
		gun.Start();
		Input.held = "SHOOT";
		while (Time.time < a[3]) {
			MonoBehaviour.Frame();
			gun.Update();
		}
		System.Console.WriteLine($"shown {Screen.showCursor} locked {Screen.lockCursor}, facing {gun.transform.forward:F2}, shots {gun.shootaudio.plays}, pitch {gun.shootaudio.pitch:F2}, parent {GameObject.Find("shot").parent?.gameObject.name}");
	}
}
