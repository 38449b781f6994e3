/*
 * Makes an object rise in steps: once a second it eases 0.5 units up and a random amount of up to
 * 0.5 units left or right, and it removes itself as soon as StartControls.checkPlay turns true.
 */
using UnityEngine;

public class bongnuoc : MonoBehaviour {
	private float tranx;
    private float time=1f;
    private float trany=0.5f;
    // Use this for initialization
    void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
	
       time-=Time.deltaTime;
        tranx=Random.Range(-0.5f, 0.5f);
        if(StartControls.checkPlay==true)
        {
            Destroy(gameObject);
        }
        if(time<=0.0f)
        {
            time = 1f;
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(transform.position.x + tranx, transform.position.y + trany, transform.position.z), "time", 1f, "easeType", iTween.EaseType.easeOutElastic));
            

        }

    }
}
