/*
 * Makes the camera follow the player on each axis separately, only while the player stays within
 * ±x1 or ±y1 and is not dead; z never changes.
 */
using UnityEngine;

public class CameraControls : MonoBehaviour {
	public PlayerControls player;
	public float x1 ,y1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// With x1 = 10 and the player at x = 12, the camera keeps its last x.
		if (player.transform.position.x <= x1 ){
			if( player.transform.position.x >= -x1 && !player.checkdie){
					transform.position = new Vector3(player.transform.position.x,
						                                 transform.position.y, 
						                                 transform.position.z);
				}
		}
		if (player.transform.position.y <= y1 ){
			if( player.transform.position.y >= -y1 && !player.checkdie ){
				transform.position = new Vector3(transform.position.x,
					                                 player.transform.position.y, 
					                                 transform.position.z);
			}
		}


	}
}
