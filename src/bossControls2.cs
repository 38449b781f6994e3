/*
 * Moves one object at random inside the box x -14..14, y -7.5..7.5, mirroring its scale to face
 * its travel. Every frame it reads static flags on PlayerControls and UIControls to stop, slow,
 * swap to a still sprite under ForceItem, be pulled toward a point, or spawn Bom and destroy
 * itself. The level read in Awake picks its animator controller and its stopped sprite. A "Player"
 * contact either shrinks and destroys it or costs one UIControls.setint saved to PlayerPrefs, and
 * a "cadien" contact starts the 3 s pause in fdiengiat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bossControls2 : MonoBehaviour {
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
	public Sprite ngoctrai1;
	public GameObject set;
	public GameObject Bom;
	Animator ani;
	public RuntimeAnimatorController aa;
	public RuntimeAnimatorController aa1;
	public GameObject Player;
	float tdx;
	float tdy;
	public GameObject gdiengiat;
	public Sprite dongbang1;
	public Sprite dongbang2;
	bool checkdien =false;
	int idLevel;
	/// <summary>
	/// Starts at 1 with a zero vector, so the object holds still for its first second.
	/// </summary>
	float time = 1f;

	void Awake(){
		idLevel = PlayerPrefs.GetInt(FileManager.KEY_CURRENT_LEVEL, 1);
	}
	void Start () {
		ani = gameObject.GetComponent<Animator>();
		Player = GameObject.Find("Player");
		// Levels up to 11, 19–23 and 35–37 get aa1, and levels 12–18, 24–34 and 38–45 get aa. Any
		// other level keeps the Animator's own controller, and Update picks the stopped sprites by
		// the same ranges.
		if (idLevel <= 11) {
			ani.runtimeAnimatorController = aa1;
		}
		if(idLevel >=19 && idLevel<=23){
			ani.runtimeAnimatorController = aa1;
		}
		if(idLevel>=35 && idLevel<=37){
			ani.runtimeAnimatorController = aa1;

		}
		if (idLevel >= 12 && idLevel <= 18) {
			ani.runtimeAnimatorController = aa;
		}
		if(idLevel >=24 && idLevel<=34){
			ani.runtimeAnimatorController = aa;
		}
		if(idLevel >=38 && idLevel<=45){
			ani.runtimeAnimatorController = aa;

		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerControls.dongbang == true) {
			gameObject.GetComponent<Animator>().enabled = false;
			if(idLevel <=11){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang1;
			}
			if(idLevel>=19 && idLevel<=23){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang1;
			}
			if(idLevel>=35 && idLevel<=37){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang1;

			}
			if(idLevel>=12 && idLevel<=18){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang2;
			}
			if(idLevel>=24 && idLevel<=34){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang2;
			}
			if(idLevel>=38 && idLevel<=45){
				gameObject.GetComponent<SpriteRenderer>().sprite = dongbang2;

			}
			speed = 0f;
		}
		// Speed is set again every frame from the power-up flags, so a speed set anywhere else
		// only lasts while checkdien or checkdie holds these branches off.
		if (PlayerControls.brua == true && PlayerControls.dongbang == false && checkdien == false && checkdie == false) {
			speed = 0.1f;
		}
		if (PlayerControls.brua == false && PlayerControls.dongbang == false && checkdien == false && checkdie == false) {
			gameObject.GetComponent<Animator>().enabled = true;
			speed = 0.3f;
		}
		if (UIControls.bcau == true) {
			gameObject.GetComponent<Animator>().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sprite = ngoctrai1;
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			gameObject.GetComponent<bossControls2>().enabled = false;
			gameObject.GetComponent<ForceItem>().enabled = true;
		}
		if (UIControls.bcau == false && PlayerControls.dongbang == false) {
			gameObject.GetComponent<Animator>().enabled = true;
			// The box comes back from the pearl form only; a hit has turned it off for good.
			if (gameObject.GetComponent<ForceItem>().enabled) gameObject.GetComponent<BoxCollider2D>().enabled = true;
			gameObject.GetComponent<CircleCollider2D>().enabled = false;
			gameObject.GetComponent<bossControls2>().enabled = true;
			gameObject.GetComponent<ForceItem>().enabled = false;
		}
		// Destroy takes effect at frame end, so the rest of this Update still runs once. Lowering
		// demca2 lets spwanboss.Spwan1 spawn a replacement.
		if (PlayerControls.checkbom == true) {
			Instantiate(Bom,transform.position,Quaternion.identity);
			spwanboss.demca2--;
			Destroy(gameObject);
		}
		tdx = Mathf.Abs(transform.position.x - Player.transform.position.x);
		tdy = Mathf.Abs(transform.position.y - Player.transform.position.y);

		// These are rolled every frame but used only when time reaches 0. The int overload gives x
		// as a whole number from -14 to 13.
		x = Random.Range(-14,14);
		y = Random.Range(-7.5f,7.50f);
		rdtime = Random.Range(0.5f,1f);
		time-=Time.deltaTime;
		// tx holds x at the last flip, so turning needs more than 0.2 units of drift: from tx = 0
		// the object faces right at x = 0.25.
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
		// Over the 0.3 s before Destroy, z drops by Time.deltaTime per frame, so z = 1 ends near
		// 0.7. Meanwhile x1 steps toward 0 without passing it.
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
		if (time <= 0) {
			time = rdtime;
			vector = new Vector3(x,y,0);
		}
		if (tdx <= 4f && tdy <= 4f && UIControls.bnamcham ==true && check == true) {
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, PlayerControls.player1.namcham,7 *Time.deltaTime);
		}
		// Vector (10, 5, 0) at speed 0.3 moves 3 units across and 1.5 up per second. The clamp
		// below then pins the object inside the box and sets z to 0.
		transform.Translate(vector * speed * Time.deltaTime);
		gameObject.transform.position = new Vector3(Mathf.Clamp(gameObject.transform.position.x, -14, 14), Mathf.Clamp(gameObject.transform.position.y, -7.5f, 7.5f), 0f);


    }
	/// <summary>
	/// checkdien keeps Update's speed branches off for the 3 s, so speed stays 0. A second contact
	/// within that time starts another run, and the first still clears checkdien when its own 3 s
	/// end.
	/// </summary>
	IEnumerator fdiengiat(){
		yield return new WaitForSeconds(0f);
		gdiengiat.SetActive (true);
		speed = 0f;
		checkdien = true;
		yield return new WaitForSeconds (3f);
		gdiengiat.SetActive (false);
		speed = 0.3f;
		checkdien = false;
	}
	public void OnTriggerEnter2D(Collider2D coll){
		// The collider goes off at once so this contact cannot repeat during the 0.3 s before
		// destruction.
		if (coll.gameObject.tag == "Player" && check == true && UIControls.bset == false && PlayerControls.dongbang ==false) {
            checkdie = true;
            Destroy(gameObject, 0.3f);
			gameObject.GetComponent<Collider2D>().enabled = false;
			speed = 0f;
		}
		if (coll.gameObject.tag == "Player" && UIControls.bset == true && PlayerControls.dongbang ==false && check == false && PlayerControls.bkhien ==false ) {
			gameObject.GetComponent<Collider2D>().enabled = false;
			set.SetActive(true);
			UIControls.setint -=1 ;
			print (UIControls.setint);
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
