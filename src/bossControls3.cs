/*
 * Wanders one object through the box x -14..14, y -7.5..7.5, taking a new heading every 0.5 to 1 s
 * and mirroring its scale to face its travel. Static flags on PlayerControls and UIControls stop
 * it, slow it, swap it to a still sprite under ForceItem, pull it toward a point, or make it spawn
 * Bom and destroy itself. The level read in Awake selects its animator controller and stopped
 * sprite. A "Player" contact shrinks and destroys it or spends one UIControls.setint, and a
 * "cadien" contact pauses it for 3 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bossControls3 : MonoBehaviour {
	public float speed;
	private float x;
	private float y;
	private float rdtime;
	private Vector3 vector;
	bool checkdie = false;
	public float z;
	float tx;
	float x1;
	public float x2;
	public static bool check;
	public Sprite ngoctrai;
	public GameObject Bom;
	public GameObject set;
	Animator ani;
	public RuntimeAnimatorController aa;
	public RuntimeAnimatorController aa1;
	public GameObject Player;
	float tdx;
	float tdy;
	public GameObject gdiengiat;
	public Sprite dongbang1;
	public Sprite dongbang2;
	int idLevel;
	bool checkdien =false;
	float time = 1f;
	void Awake(){
		idLevel = PlayerPrefs.GetInt(FileManager.KEY_CURRENT_LEVEL, 1);
	}
	void Start () {
		ani = gameObject.GetComponent<Animator>();
		Player = GameObject.Find("Player");
		// aa1 covers levels up to 7, 10–16 and 25–37, and aa covers 8–9, 17–24 and 38–45. Other
		// levels keep the Animator's own controller, and the stopped sprites in Update follow the
		// same split.
		if (idLevel <= 7 ) {
			ani.runtimeAnimatorController = aa1;
		}
		if(idLevel >=10 && idLevel <=16){
			ani.runtimeAnimatorController = aa1;
		}
		if(idLevel >= 25 && idLevel <=37){
			ani.runtimeAnimatorController = aa1;

		}
		if ((idLevel >= 8 && idLevel <= 9) ) {
			ani.runtimeAnimatorController = aa;
		}
		if(idLevel>=17 && idLevel <=24){
			ani.runtimeAnimatorController = aa;
		}
		if(idLevel >= 38 && idLevel <= 45){
			ani.runtimeAnimatorController = aa;

		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerControls.dongbang == true) {
			gameObject.GetComponent<Animator>().enabled = false;
			if(idLevel<=7){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang1;
			}
			if(idLevel>=10 && idLevel <=16){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang1;
			}
			if(idLevel>=25&& idLevel <=37){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang1;

			}
			if( ( idLevel >= 8 && idLevel <= 9) ){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang2;
			}
			if(idLevel >=17 && idLevel <=24){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang2;
			}
			if(idLevel >=38 && idLevel <=45){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang2;

			}
			speed = 0f;
		}
		// Speed is reassigned every frame from the flags, so only the shock coroutine and the death
		// shrink can hold a different speed, because checkdien and checkdie block these branches.
		if (PlayerControls.brua == true && PlayerControls.dongbang == false&& checkdien == false && checkdie == false) {
			speed = 0.1f;
		}
		if (PlayerControls.brua == false && PlayerControls.dongbang == false && checkdien == false && checkdie == false) {
			gameObject.GetComponent<Animator>().enabled = true;
			speed = 0.3f;
		}
		if (UIControls.bcau == true) {
			gameObject.GetComponent<Animator>().enabled = false;
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sprite = ngoctrai;
			gameObject.GetComponent<bossControls3>().enabled = false;
			gameObject.GetComponent<ForceItem>().enabled = true;
		}
		if (UIControls.bcau == false && PlayerControls.dongbang == false) {
			gameObject.GetComponent<Animator>().enabled = true;
			// The box comes back from the pearl form only; a hit has turned it off for good.
			if (gameObject.GetComponent<ForceItem>().enabled) gameObject.GetComponent<BoxCollider2D>().enabled = true;
			gameObject.GetComponent<CircleCollider2D>().enabled = false;
			gameObject.GetComponent<bossControls3>().enabled = true;
			gameObject.GetComponent<ForceItem>().enabled = false;
		}
		// Lowering spwanboss.demca3 lets Spwan2 spawn a replacement. Destroy waits until frame
		// end, so the lines below still run once.
		if (PlayerControls.checkbom == true) {
			Instantiate(Bom,transform.position,Quaternion.identity);
			spwanboss.demca3--;
			Destroy(gameObject);
		}
		tdx = Mathf.Abs(transform.position.x - Player.transform.position.x);
		tdy = Mathf.Abs(transform.position.y - Player.transform.position.y);
		// Within 4 units on both axes, and with bnamcham and check set, the object moves toward
		// PlayerControls.player1.namcham at up to 7 units per second.
		if (tdx <= 4f && tdy <= 4f &&UIControls.bnamcham ==true && check == true) {
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, PlayerControls.player1.namcham,7*Time.deltaTime);
		}
		x = Random.Range(-14,14);
		y = Random.Range(-7.5f,7.50f);
		rdtime = Random.Range(0.5f,1f);
		time-=Time.deltaTime;
		// Facing changes only after more than 0.2 units of drift from tx, the x of the last flip:
		// from tx = 3, a move to 2.75 flips the scale to -x2.
		if (transform.position.x - tx > 0.2f) {
			tx = transform.position.x;
			x1 = x2;
			transform.localScale = new Vector3(x1,z,z);
		}
		if (transform.position.x - tx < -0.2f) {
			tx = transform.position.x;
			x1 = -x2;
			transform.localScale = new Vector3(x1, z, z);
		}
		// The object shrinks during the 0.3 s before Destroy: z loses Time.deltaTime per frame,
		// and x1 moves toward 0, clamped so it never crosses sign.
		if (checkdie ==true) {
			if (z > 0f) {
				z-=Time.deltaTime;
			} 
			if (x1<0f) {
				x1 += Time.deltaTime;
				if (x1 >=0f) {x1 = 0f;}
			}
			if (x1 >0f) {
				x1 -= Time.deltaTime;
				if (x1 <= 0f) { x1 = 0f; }
			}
			transform.localScale = new Vector3(x1,z,z);
		}
		// Before the first timeout vector is zero, so the object stays still for one second. After
		// that, each heading lasts 0.5 to 1 s.
		if (time <= 0) {
			time = rdtime;
			vector = new Vector3(x,y,0);
		}
		transform.Translate(vector * speed * Time.deltaTime);
		gameObject.transform.position = new Vector3(Mathf.Clamp(gameObject.transform.position.x, -14, 14), Mathf.Clamp(gameObject.transform.position.y, -7.5f, 7.5f), 0f);
	}
	/// <summary>
	/// The 0.25 set at the end lasts only until the next Update. Once checkdien is false, that
	/// Update sets 0.3, 0.1 or 0 by the flags.
	/// </summary>
	IEnumerator fdiengiat(){
		yield return new WaitForSeconds(0f);
		gdiengiat.SetActive (true);
		speed = 0f;
		checkdien = true;
		yield return new WaitForSeconds (3f);
		gdiengiat.SetActive (false);
		speed = 0.25f;
		checkdien = false;
	}
	public void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag == "Player" && check == true && UIControls.bset == false && PlayerControls.dongbang ==false ) {
			checkdie = true;
			speed = 0f;
			Destroy(gameObject,0.3f);
			gameObject.GetComponent<Collider2D>().enabled = false;

		}
		// bkhien true or check true skips this cost. Otherwise one setint is spent, stored under
		// the "set" key and saved immediately.
		if (coll.gameObject.tag == "Player" && UIControls.bset == true && PlayerControls.dongbang ==false && check == false && PlayerControls.bkhien ==false) {
			gameObject.GetComponent<Collider2D>().enabled = false;
			set.SetActive(true);
			UIControls.setint -=1 ;
			PlayerPrefs.SetInt ("set", UIControls.setint);
			PlayerPrefs.Save ();
			speed = 0f;
			Destroy(gameObject,0.4f);
		}
		if (coll.gameObject.tag == "cadien") {
			StartCoroutine(fdiengiat());
		}
	}
}
