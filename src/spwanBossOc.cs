/*
 * Spawns copies of ca0 every 0.6 s, at most 10 per window. The count resets after 7 s and then
 * every 10 s.
 */
using UnityEngine;

public class spwanBossOc : MonoBehaviour {
	public GameObject ca0;
	int demca0;
	float timeca0 = 7f;
	// Use this for initialization
	void Start () {
		// Both bounds are ints and the upper one is excluded, so c is 0 and spawning starts at
		// once.
		float c = Random.Range(0,1);
		  
		InvokeRepeating("Spwan0",c,0.6f);
		
	}
	
	// Update is called once per frame
	void Update () {
		timeca0-= Time.deltaTime;
		if (timeca0 <= 0f) {
			demca0 = 0;
			timeca0 = 10f;
		}

	}

	public void Spwan0(){
		if (demca0 <10) {
			GameObject t =Instantiate(ca0,transform.position,Quaternion.identity);
			t.name = "fish11" + spwanboss.demca0all;
			demca0++;
		}
	}
}
