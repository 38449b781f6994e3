/*
 * Moves a pickup upward, and when the Player touches it, spawns a random item from iteam, adds one
 * to the matching UIControls counter and saves all four counters to PlayerPrefs.
 */
using UnityEngine;

public class SuaControls : MonoBehaviour {
	public GameObject[] iteam;
	private int i;
    void Update()
    {
        // Forcing -90° every frame turns local left into world up, so the Translate moves the
        // pickup upward at 2 units per second.
        transform.rotation=Quaternion.Euler(0f,0f,-90f);
        transform.Translate(Vector3.left * 2f * Time.deltaTime);
    }
	public void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
			i=Random.Range(0,iteam.Length);
            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			Instantiate(iteam[i],transform.position,transform.rotation);
            // Destroy takes effect after this frame, so the counter updates below still run; an
            // index past 3 only spawns an item and counts nothing.
            Destroy(gameObject);
			if(i==0)
			{
				UIControls.setint++;
			}
			if(i==1)
			{
				
				UIControls.cauint++;
			}
			if(i==2)
			{
				
				UIControls.thuocint++;
			}
			if(i==3)
			{
				UIControls.namchamint++;

			}
				PlayerPrefs.SetInt("namcham",UIControls.namchamint);
				PlayerPrefs.SetInt("thuoc",UIControls.thuocint);
				PlayerPrefs.SetInt("cau",UIControls.cauint);
				PlayerPrefs.SetInt("set",UIControls.setint);
				PlayerPrefs.Save();
			
        }
    }
}
