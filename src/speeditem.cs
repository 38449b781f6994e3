using UnityEngine;

/// <summary>
/// Floats the item upward at 2.5 units per second.
/// </summary>
public class speeditem : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.up*2.5f*Time.deltaTime);

	}
}
