/*
 * Moves an object at random inside x -14..14, y -7.5..7.5 at an inspector-set speed, picking a new
 * heading every 2.5 to 3 s. It holds still for the first second because vector starts at zero.
 */
using UnityEngine;

public class fishcollControls : MonoBehaviour {
	public float speed;
	private float x;
	private float y;
	private float rdtime;
	private Vector3 vector;
	public float z;
	float tx;
	float x1;
	public float x2;
	float time = 1f;
	// Update is called once per frame
	void Update () {
		x = Random.Range(-14,14);
		y = Random.Range(-7.5f,7.50f);
		rdtime = Random.Range(2.5f,3f);
		time-=Time.deltaTime;
		// tx follows x on every move, so even a tiny step flips the facing to x2 or -x2.
		if (transform.position.x > tx) {

			tx = transform.position.x;
			x1 = x2;
			transform.localScale = new Vector3(x1,z,z);
		}
		if (transform.position.x < tx) {
			tx = transform.position.x;
			x1 = -x2;
			transform.localScale = new Vector3(x1, z, z);
		}
		if (time <= 0) {
			time = rdtime;
			vector = new Vector3(x,y,0);
		}
		transform.Translate(vector * speed * Time.deltaTime);
		gameObject.transform.position = new Vector3(Mathf.Clamp(gameObject.transform.position.x, -14, 14), Mathf.Clamp(gameObject.transform.position.y, -7.5f, 7.5f), 0f);

	}
}
