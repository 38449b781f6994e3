/*
 * Wanders one object inside x -14..14, y -7.5..7.5, taking a random heading every 2.5 to 3 s and
 * mirroring its scale toward its travel. The PlayerControls flags stop it, slow it to 0.1, or make
 * it spawn Bom and destroy itself.
 */
using UnityEngine;

public class cadienControls : MonoBehaviour {
	public float speed;
	private float x;
	private float y;
	private float rdtime;
	private Vector3 vector;
	public float z;
	float tx;
	float x1;
	public float x2;
	public Sprite dongbang;
	public GameObject Bom;
	float time = 1f;
	// Update is called once per frame
	void Update () {
		// No spawn counter is lowered here. spwanboss.Spwan3 counts these in its private
		// demcadien0, which only ever goes up.
		if (PlayerControls.checkbom == true) {
			Instantiate(Bom,transform.position,Quaternion.identity);
			Destroy(gameObject);
		}
		if (PlayerControls.dongbang == true) {
			gameObject.GetComponent<Animator>().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sprite = dongbang;
			speed = 0f;
		}
		if (PlayerControls.brua == true && PlayerControls.dongbang == false) {
			speed = 0.1f;
		}
		if (PlayerControls.brua == false && PlayerControls.dongbang == false) {
			gameObject.GetComponent<Animator>().enabled = true;
			speed = 0.15f;
		}
		x = Random.Range(-14,14);
		y = Random.Range(-7.5f,7.50f);
		rdtime = Random.Range(2.5f,3f);
		time-=Time.deltaTime;
		// There is no threshold, so tx follows x on every frame the object moves, and any move,
		// however small, sets the facing.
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
