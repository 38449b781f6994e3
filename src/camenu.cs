/*
 * Each second an iTween glides the object one unit along x, with up to 0.5 of random vertical
 * drift, over one linear second. At x = 12 or -12 the direction and the scale flip, so from 12 the
 * next target is 11.
 */
using UnityEngine;

public class camenu : MonoBehaviour {
	private float y;
	private float time = 1f;
	private float x = 1f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		y = Random.Range (-0.5f, 0.5f);
		if (transform.position.x >= 12) {
			transform.localScale = new Vector3 (-1, 1, 1);
			x = -1;
		}
		if (transform.position.x <= -12) {
			transform.localScale = new Vector3 (1, 1, 1);
			x = 1;
		}
		if (time <= 0) {
			time = 1;
			iTween.MoveTo (gameObject, iTween.Hash("position", new Vector3(transform.position.x + x, transform.position.y + y, transform.position.z), "time", 1f, "easeType", iTween.EaseType.linear));
		}
}
}
