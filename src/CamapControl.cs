/*
 * Moves the object back and forth between x = -90 and x = 90, flipping its scale to face its
 * direction. When it comes within 40 units of the camera, it spawns a warring object that lasts
 * 1.5 seconds. When the Player touches it while UIControls.bset is true, it activates set,
 * decrements and saves UIControls.setint, stops, and destroys itself.
 */
using UnityEngine;

public class CamapControl : MonoBehaviour {
	public GameObject set;
	int n;
	float speed=8f;bool check=false;GameObject mainCamera;float x;Vector3 xyz;
	public GameObject warring;
	public int dem=0;
	// Use this for initialization
	void Start () {
		mainCamera=GameObject.Find("Main Camera");
	}
	void Update () {
		x= transform.position.x- mainCamera.transform.position.x;
		// Ins increments dem, so each object spawns the warning only once.
		if(Mathf.Abs(x)<=40 && dem<1){	
			Ins();
		}
		if(transform.position.x >= 90){
			check=true;
		}
		if(transform.position.x <= -90){
			check=false;
		}
		if(check==true){
			transform.Translate(Vector3.left * speed * Time.deltaTime);	
			transform.localScale = new Vector3(-3.748343F,3.748343F,3.748343F);
		}
		if(check==false){
			transform.Translate(Vector3.right * speed * Time.deltaTime);	
			transform.localScale = new Vector3(3.748343F,3.748343F,3.748343F);
		}
	}
	public void Ins(){
		dem++;
		if(x<0){
			xyz=new Vector3(-6.8f,gameObject.transform.position.y,gameObject.transform.position.z);
		}
		if(x>0){
			xyz=new Vector3(6.8f,gameObject.transform.position.y,gameObject.transform.position.z);
		}
		GameObject warningSign= Instantiate(warring,xyz,Quaternion.identity);
		Destroy(warningSign,1.5f);
	}
	public void OnTriggerEnter2D (Collider2D coll) { 
		if (coll.gameObject.tag=="Player" && UIControls.bset==true) { 
			// Disabling the collider prevents repeat triggers during the 0.4 s before destruction.
			gameObject.GetComponent<Collider2D>().enabled = false;	
			set.SetActive(true);
			UIControls.setint--;
			PlayerPrefs.SetInt("set",UIControls.setint);
			PlayerPrefs.Save();
			speed=0;
			Destroy(gameObject,0.4F);

		}
			
	}
}
