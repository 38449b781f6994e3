/*
 * Moves the object up at 2 units per second, sets checkngoc and enables its collider each frame,
 * and destroys it when the Player touches it.
 */
using UnityEngine;

public class ForceItem : MonoBehaviour {
	public static bool checkngoc = false;
	void Update () {
		checkngoc = true;
		transform.Translate(Vector3.up * 2.0F * Time.deltaTime);
		transform.localScale = new Vector3(1.0F, 1.0F, 1.0F);
		gameObject.GetComponent <CircleCollider2D>().enabled = true;
	}
	public void OnTriggerEnter2D (Collider2D coll) { 
		if (coll.gameObject.tag=="Player" && checkngoc==true) { 
			Destroy(gameObject);
		}
	}
}
