/*
 * Turns this object toward sfera while sfera is on screen above the lower 30% of the viewport and
 * in front of the player, and otherwise eases it back to the player's rotation. Holding SHOOT
 * fires a projectile at most every 0.5 seconds, and shots fired on target are reparented under
 * MAIN.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sparo : MonoBehaviour {

	public Rigidbody projectile;
	public Transform sfera;
	public Transform MAIN;
	public Camera cam;
	public bool shootingActive;
	private Transform player;
	/// <summary>
	/// Used in Time.deltaTime * speed as the Lerp fraction, so at 60 fps each frame closes about 8%
	/// of the remaining angle.
	/// </summary>
	private int speed = 5;
	private float lastShot;

	public AudioSource shootaudio;

	public void Start () {
		player = GameObject.Find("PLAYER").transform;
		lastShot = 0;
	}
	
	public void Update () {
	Vector3 viewPos = cam.WorldToViewportPoint(sfera.transform.position);
	float dot = Vector3.Dot((sfera.position - player.transform.position),player.transform.forward);
		// This test and the next one are exact complements, so exactly one of the two rotations
		// runs each frame.
		if(viewPos.x <= 0 || viewPos.x >= 1 || viewPos.y <= 0.3f || viewPos.y >= 1 || dot <= 0)
		{
		transform.rotation = Quaternion.Lerp (transform.rotation, player.transform.rotation, Time.deltaTime * speed);
		}
		if(viewPos.x > 0 && viewPos.x < 1 && viewPos.y > 0.3f && viewPos.y < 1 && dot > 0)
		{
		Quaternion targetRotation = Quaternion.LookRotation(sfera.position - transform.position);
		transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * speed);
		}

		if((Time.time - lastShot > 0.5f) && Input.GetButton("SHOOT") && shootingActive == true)
		{
		shootaudio.pitch = Random.Range (1F,1.1F);
		shootaudio.Play ();		
		lastShot = Time.time;
		Rigidbody clone;
		clone = Instantiate(projectile, transform.position + new Vector3(0, 0.002f, 0.001f), transform.rotation);
		if(viewPos.x > 0 && viewPos.x < 1 && viewPos.y > 0.3f && viewPos.y < 1 && dot > 0)
			StartCoroutine(parenting (clone));
		}
	}

	public IEnumerator parenting(object clone) {
		// The clone stays unparented for 0.05 seconds before it joins MAIN.
		yield return new WaitForSeconds(0.05f);
		((Component)clone).gameObject.transform.parent = MAIN;
	}
}
