/*
 * Spawns objects from a point that jumps to the left or right edge at a random height every 5 s.
 * Start zeroes the shared static counts, sets per-kind caps from the level and schedules each
 * spawn method with InvokeRepeating. Each method spawns only while its count is under its cap, and
 * other scripts lower the counts when objects are destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class spwanboss : MonoBehaviour {
	public GameObject ca1;
	public GameObject ca2;
	public GameObject ca3;
	public GameObject ca0;
	public GameObject camap;
	public GameObject cadien;
	public static int demca1;
	public static int demca2;
	public static int demca3;
	int demcadien =0;
	int demcadien0 =0;
	int demca0;
	public static int demca0all;
	public int n;
	private float y;
	int demcamap1 = 0;
	int demcamap2 = 0;
	int idLevel;
	int n1;
	int n2;
	int n3;
	float time = 0.50f;
	float timeca0 = 7f;
	void Awake(){
		idLevel = PlayerPrefs.GetInt(FileManager.KEY_CURRENT_LEVEL, 1);
	}
	// Use this for initialization

	void Start () {
		demca1 = 0;
		demca2 = 0;
		demca3 = 0;
		demca0all = 0;
		// The calls with int arguments exclude their upper bound: c is 20..29, ee is 30..39, h is
		// 5..7 and i is 30..34, while d is always 2, f is 3 and g is 0. Only a and b use the float
		// overload.
		float a = Random.Range(0,0.5f);
		float b = Random.Range(0.5f,1.5f);
		float c = Random.Range (20,30);
		float d = Random.Range (2,3);
		float ee = Random.Range (30,40);
		float f = Random.Range (3,4);
		float g = Random.Range(0,1);
		float h = Random.Range (5,8);
		float i = Random.Range (30,35);
		    
		InvokeRepeating ("Spwan", a,b);
		InvokeRepeating ("Spwan1", c,d);
		InvokeRepeating ("Spwan2", ee,f);
		InvokeRepeating ("Spwan3", h,i);
		if (idLevel == 2 || idLevel == 4 || idLevel == 6 || idLevel == 8 || idLevel == 10 || idLevel == 12 || idLevel == 13 || idLevel == 14 || idLevel == 15 || idLevel == 17 || idLevel == 19 || idLevel == 21 || idLevel == 22 || idLevel == 23 || idLevel == 24 || idLevel == 26 || idLevel == 28) {
			InvokeRepeating("Spwan0",g,0.6f);
		}
		if (idLevel >= 30 && idLevel<=45) {
			InvokeRepeating("Spwan0",g,0.6f);
		}
		if (idLevel == 5 || idLevel == 7 || idLevel == 10 || idLevel == 13 || idLevel == 15) {
			demcamap2 = 1;
			InvokeRepeating ("spwancamap", 20, 8);
		}
		if (idLevel >=18 && idLevel <=20) {
			demcamap2 = 2;
			InvokeRepeating ("spwancamap", 20, 8);

		}
		// Levels above 45 match no range, which leaves n1, n2 and n3 at 0, so Spwan, Spwan1 and
		// Spwan2 never spawn.
		if (idLevel <=5) {
			
			n1 = 15;
			n2 = 5;
			n3 = 4;
		}
		if (idLevel >= 6 && idLevel <=15) {

			n1 =20;
			n2 = 7;
			n3 = 4;
		}
		if (idLevel >=16 && idLevel <=20) {
			n1 = 20;
			n2 = 5;
			n3= 4;
		}
		if (idLevel >= 21 && idLevel<=35) {
			n1 = 20;
			n2 = 9;
			n3 = 5;
		}
		if (idLevel >= 36 && idLevel <=45) {
			n1 = 15;
			n2 = 7;
			n3 = 7;
		}
		if (idLevel >= 5) {
			demcadien = 2;
		}
    }
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		timeca0 -= Time.deltaTime;
		if (timeca0 <= 0f) {
			demca0 = 0;
			timeca0 = 10f;
		}
		// Until the first 0.5 s countdown ends, n and y are 0, so the spawner sits at (-14.02, 0).
		// After that, n is 0 or 1 and picks the side.
		if (time <= 0) {
			y = Random.Range (-7.79f,7.79f);
			n = Random.Range (0, 2);
			time = 5f;
		}
		if (n == 0) {
			transform.position = new Vector3 (-14.02f, y,transform.position.z);
		}
		if (n == 1) {
			transform.position = new Vector3 (14.02f, y,transform.position.z);
		}
	}
	public void Spwan(){
		if (demca1 < n1) {
			Instantiate(ca1, transform.position, Quaternion.identity);
			demca1 ++;
		}
    }
	public void Spwan3(){
		if (demcadien0 < demcadien) {
			Instantiate(cadien, transform.position, Quaternion.identity);
			demcadien0++;
		}
	}

	/// <summary>
	/// Spawns camap from x = ±70 on the current side, at most demcamap2 times. Update returns the
	/// spawner to ±14.02 on the next frame.
	/// </summary>
	public void spwancamap() {
		if (demcamap1 < demcamap2 ) {
			if (n == 0) {
				transform.position = new Vector3 (-70f, y,transform.position.z);
			}
			if (n == 1) {
				transform.position = new Vector3 (70f, y,transform.position.z);
			}
			demcamap1 ++;
			Instantiate (camap, transform.position, Quaternion.identity);
		}
	}
	public void Spwan0(){
		// Spawns at most 10 per 10 s window and 100 per scene. Each name is "fish11" plus the
		// running total, so the first is "fish111".
		if (demca0 <10 && demca0all < 100) {
			demca0all++;
			GameObject t =Instantiate(ca0,transform.position,Quaternion.identity);
			t.name = "fish11" + demca0all;
			demca0++;
		}
		}
	public void Spwan1(){
		if (demca2 <n2) {
            Instantiate(ca2, transform.position, Quaternion.identity);
            demca2++;
		}
	}
	public void Spwan2(){
		if (demca3 < n3) {
            demca3++;
			Instantiate(ca3,transform.position,Quaternion.identity);
		}
	}

}
