/*
 * Wanders an enemy in random directions inside x -14..14 and y -7.5..7.5, with its behaviour set
 * each frame by static flags: dongbang freezes it with a sprite swap, brua slows it, bcau turns it
 * into a ForceItem pickup, checkbom replaces it with Bom, and bnamcham pulls it toward the
 * player's namcham point when it is close. Touching the Player shrinks and destroys it, and a
 * cadien trigger stuns it for three seconds.
 */
using UnityEngine;
using System.Collections;

public class bossControl : MonoBehaviour {
    public float speed;
	private float x;
	private float y;
	/// <summary>
	/// Starts at 1, so the first direction is picked after one second; until then vector is zero
	/// and the enemy stays put.
	/// </summary>
	private float time=1f;
	private float rdtime;
	private Vector3 vector;
	private bool checkdie;
	public float z;
	private float tx;
	private float x1;
	public float x2;
	public GameObject Player;
	private float tdx,tdy;
	public Sprite ngoctrai;
    public GameObject Bom;
    public GameObject gdiengiat;
    public Sprite dongbang;
    private bool checkdien;

	// Use this for initialization
	void Start () {
		Player=GameObject.Find("Player");
	}
	/// <summary>
	/// Stun: speed is 0 and checkdien is true for 3 s, which stops Update from restoring speed;
	/// afterwards speed is set back to 0.35.
	/// </summary>
	IEnumerator fdiengiat()
	{
		yield return new WaitForSeconds(0f);
		gdiengiat.SetActive(true);
		speed=0;
		checkdien=true;
		yield return new WaitForSeconds(3f);
		gdiengiat.SetActive(false);
		speed=0.35f;
		checkdien=false;
	}
	// Update is called once per frame
	void Update () {
        if(PlayerControls.dongbang==true)
        {
            GetComponent<Animator>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().sprite = dongbang;
            speed = 0;

        }
        // Normal speed returns only when the enemy is not frozen, slowed, stunned or dying; a
        // frozen frame keeps speed 0 because these tests exclude dongbang.
        if (PlayerControls.brua == false&& PlayerControls.dongbang == false&&checkdien==false&&checkdie==false)
        {
            GetComponent<Animator>().enabled = true;
            speed = 0.35f;
        }
        if(PlayerControls.brua==true&& PlayerControls.dongbang == false && checkdien == false && checkdie == false)
        {
            speed = 0.1f;
        }
        if(UIControls.bcau==true)
        {
			
            GetComponent<Animator>().enabled = false;
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().sprite = ngoctrai;
            GetComponent<bossControl>().enabled = false;
            GetComponent<ForceItem>().enabled = true;
			
        }
        if(PlayerControls.checkbom)
        {
			Instantiate(Bom,transform.position,Quaternion.identity);
			// Decrements spwanboss.demca1 before the object is removed.
			spwanboss.demca1--;
            Destroy(gameObject);


        }
		tdx=Mathf.Abs(transform.position.x-Player.transform.position.x);
		tdy=Mathf.Abs(transform.position.y-Player.transform.position.y);
        // New random values are drawn every frame but used only when the timer runs out; with x =
        // 10 and speed 0.35, for example, the step is 3.5 units per second along local x.
        x = Random.Range(-14, 14);
        y = Random.Range(-7.5f, 7.5f);
        rdtime = Random.Range(0.5f, 1f);
		time-=Time.deltaTime;
		// Faces the way it moves: once it has travelled more than 0.2 units to the right, scale x
		// becomes x2, travel to the left makes it -x2, and tx records the new reference point.
		if(transform.position.x-tx>0.2f){tx=transform.position.x;x1=x2;transform.localScale = new Vector3(x1,z,z);}
        if (transform.position.x - tx < -0.2f) { tx = transform.position.x; x1 = -x2; transform.localScale=new Vector3(x1,z,z);}
			
		// z and x1 shrink toward 0 by one unit per second, but Destroy fires after 0.2 s, so a z
		// of 1 ends near 0.8.
		if(checkdie==true)
		{
			if(z>0f)
			{
				z-=Time.deltaTime;
			}
			if(x1<0f)
			{
				x1+=Time.deltaTime;
				if(x1>=0)
				{x1=0;}
			}
			if(x1>0f)
			{
				x1-=Time.deltaTime;
				if(x1<=0)
				{x1=0;}
			}
			transform.localScale = new Vector3(x1,z,z);
		
		}
			
		
        if (time<=0.0f)
        {
            time = rdtime;
            vector = new Vector3(x, y, 0f);
        }
		if(UIControls.bnamcham==false)
		{
			transform.Translate(vector * speed * Time.deltaTime);
		}
		if(UIControls.bnamcham==true)
		{
			// The magnet test is a 4-unit box, not a circle: offsets of 3 and 3.9 qualify even
			// though the true distance is about 4.9.
			if(tdx>4f||tdy>4)
			{
				transform.Translate(vector * speed * Time.deltaTime);
			}
		}
        if (UIControls.bnamcham == true && (tdx <= 4f && tdy <= 4f))
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, PlayerControls.player1.namcham, 7f * Time.deltaTime);
        }
        // Clamping after every movement path keeps the enemy in the play area and pins z to 0.
        gameObject.transform.position = new Vector3(Mathf.Clamp(gameObject.transform.position.x, -14f, 14f),Mathf.Clamp(gameObject.transform.position.y,-7.5f,7.5f),0f);

    }
	public void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
			checkdie=true;
            Destroy(gameObject,0.2f);
            // Disabling the collider stops repeat triggers during the 0.2 s before destruction.
            GetComponent<Collider2D>().enabled = false;
			speed=0;
        }
		if (coll.gameObject.tag == "cadien")
		{
			StartCoroutine(fdiengiat());
		}
    }
}
