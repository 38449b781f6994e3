/*
 * Spawns bongnc at this object's position within 0.2 s of start, then repeatedly at one interval
 * picked once between 4 and 5 seconds.
 */
using UnityEngine;

public class Spwanbong : MonoBehaviour {
	public GameObject bongnc;
	private float begin;
	private float delay;
	// Use this for initialization
	void Start () {
		begin=Random.Range(0f,0.2f);
		delay=Random.Range(4f,5f);
		InvokeRepeating("spwanbong",begin,delay);
	}
	
	public void spwanbong () {
		Instantiate(bongnc,transform.position,Quaternion.identity);
	}
}
