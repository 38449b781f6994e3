/*
 * Destroys whatever enters this trigger tagged ca1, ca2, ca3 or ca0, and lowers the matching
 * spwanboss counter so the spawner can refill that kind. Objects tagged sua, khien, bom and oc are
 * destroyed without any count.
 */
using UnityEngine;

public class destroyfish : MonoBehaviour {

	public void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag =="ca1") {
			Destroy (coll.gameObject);
			spwanboss.demca1--;
		}
		if (coll.gameObject.tag =="ca2") {
			Destroy (coll.gameObject);
			spwanboss.demca2--;
		}
		if (coll.gameObject.tag =="ca3") {
			Destroy (coll.gameObject);
			spwanboss.demca3 --;
		}
		if (coll.gameObject.tag =="ca0") {
			Destroy (coll.gameObject);
			spwanboss.demca0all--;
		}
		if (coll.gameObject.tag == "sua" || coll.gameObject.tag == "khien" || coll.gameObject.tag == "bom"|| coll.gameObject.tag == "oc") {
			Destroy (coll.gameObject);

		}
	}
}
