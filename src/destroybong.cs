/*
 * Removes the object 20 seconds after it is enabled, through Invoke.
 */
using UnityEngine;

public class destroybong : MonoBehaviour {

	void OnEnable () {
		Invoke("Destroy",20);
	}
	void Destroy (){
		Destroy (gameObject);
	}

}
