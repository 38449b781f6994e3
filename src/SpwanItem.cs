/*
 * After a wait of 20 to 24 seconds, then at one interval of 10 to 14 seconds picked once, it jumps
 * to a random whole x from -12 to 11 and spawns a random prefab from item.
 */
using UnityEngine;

public class SpwanItem : MonoBehaviour {
	public GameObject[] item;
	private float begin;
	private float delay;
	private int i;
	// Use this for initialization
	void Start () {
		begin=Random.Range(20,25);
		delay=Random.Range(10,15);
		InvokeRepeating("Spwan",begin,delay);
	}
	
	public void Spwan () {
		i=Random.Range(0,item.Length);
		float x=Random.Range(-12,12);
		transform.position=new Vector3(x,transform.position.y,transform.position.z);
		Instantiate(item[i],transform.position,Quaternion.identity);
	}
}
