/*
 * Moves an enemy bullet toward negative z along a circle of radius 1.5, shifts its angle with the
 * player's left and right input, and damages the player on contact.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Enemybulletscript : MonoBehaviour
{
	public int angle;

	public virtual void Start() 
	{
		// The angle is copied once, so later changes to enemyscript.angle do not move this bullet.
		angle = enemyscript.angle;
	}

	public virtual void Update() 
	{
		if (MainScript.pause == false) {
			Vector3 position = transform.position;
			position.z = transform.position.z - 0.15f;
			transform.position = position;
			if (MainScript.leftkey == true) {
				angle += 2;
			}
			if (MainScript.rightkey == true) {
				angle -= 2;
			}
			if (angle > 360) {
				angle = 0;
			}
			position = transform.position;
			// Multiplying by 3.14/180 turns degrees into radians. At angle 90, x is about 0 and y
			// is about 1.5.
			position.x = 1.5f * Mathf.Cos(angle * 3.14f / 180);
			transform.position = position;
			position = transform.position;
			position.y = 1.5f * Mathf.Sin(angle * 3.14f / 180);
			transform.position = position;
			if (transform.position.z < -10f) {
				active = false;
				Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.name == "Player") {
			robotscript.hit = true;
			robotscript.counter = 0;
			MainScript.playerhealth -= 50;
			// khatam is set only when health lands exactly on 0.
			if (MainScript.playerhealth == 0) {
				robotscript.khatam = true;
			}
		}
	}
}
