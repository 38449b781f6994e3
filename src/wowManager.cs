using UnityEngine;

public class wowManager : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.up * 3 * Time.deltaTime);
		Destroy (gameObject, 0.7f);
	}
}
