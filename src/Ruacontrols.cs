using UnityEngine;


/// <summary>
/// Both Unity callbacks have empty bodies, so this component adds no behaviour.
/// </summary>
public class Ruacontrols : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
