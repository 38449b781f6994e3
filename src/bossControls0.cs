/*
 * Moves an enemy like bossControl, but at speed 0.3 and inside x -25..25, and it reacts to the
 * same freeze, slow, pickup, bomb and magnet flags. The static checkoc is shared by every instance
 * and draws it toward the origin instead of wandering. checknc records that the magnet has grabbed
 * it, which suppresses wandering and the checkoc pull until the magnet is switched off. Player
 * contact shrinks and destroys it.
 */
using UnityEngine;

public class bossControls0 : MonoBehaviour {
    public float speed;
	private float x;
	private float y;
	/// <summary>
	/// Starts at 0, so a direction is chosen on the first frame.
	/// </summary>
	private float time;
	private float rdtime;
	private Vector3 vector;
	private bool checkdie;
	public float z;
	private float tx;
	private float x1;
	public float x2;
	public int ddd;
	public Sprite ngoctrai1;
	public GameObject caback;
    public GameObject Bom;
	private string gob;
	private float dx,dy;
	private float dx1,dy1;
    public Sprite dongbang;
	private float tdx,tdy;
	private GameObject Player;
    public static bool checkoc;
    private bool checknc;
    // Use this for initialization
    void Start () {
		Player=GameObject.Find("Player");
		// Reads the spawn count; above 1 it looks up an earlier object by name (a count of 3 gives
		// "fish112") and stores that object's position.
		ddd=spwanboss.demca0all;
		if(ddd>1)
		{gob="fish11"+(ddd-1);
		caback=GameObject.Find(gob);
		dx1=caback.transform.position.x;
		dy1=caback.transform.position.y;}

	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerControls.dongbang == true)
        {
            GetComponent<Animator>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().sprite = dongbang;
            speed = 0;

        }
        if (PlayerControls.brua == false && PlayerControls.dongbang == false && checkdie == false)
        {
            GetComponent<Animator>().enabled = true;
            speed = 0.3f;
        }
        if (PlayerControls.brua == true && PlayerControls.dongbang == false && checkdie == false)
        {
            speed = 0.1f;
        }
        if (UIControls.bcau==true)
        {
			spwanboss.demca0all=0;
            GetComponent<Animator>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().sprite = ngoctrai1;
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<ForceItem>().enabled = true;
            GetComponent<bossControls0>().enabled = false;
        }
        // Unlike bossControl, this bomb path decrements no spawner count.
        if(PlayerControls.checkbom)
        {
			Instantiate(Bom,transform.position,Quaternion.identity);
            Destroy(gameObject);
        }
		
        // Wandering runs only when neither checkoc nor checknc is set; the clamp sits inside this
        // branch, so moves made by the other branches are not clamped.
        if (checkoc == false && checknc==false)
        {
            x = Random.Range(-14, 14);
            y = Random.Range(-7.5f, 7.5f);
            rdtime = Random.Range(0.5f, 1f);
            time -= Time.deltaTime;

            if (time <= 0.0f)
            {
                time = rdtime;
                vector = new Vector3(x, y, 0f);
            }
            transform.Translate(vector * speed * Time.deltaTime);
            gameObject.transform.position = new Vector3(Mathf.Clamp(gameObject.transform.position.x, -25, 25),Mathf.Clamp(gameObject.transform.position.y,-7.5f, 7.5f),0f);

        }
        if (checkoc == true && checknc == false)
        {
            // Pulls the enemy toward the origin at 5 units per second while checkoc is set and the
            // magnet is not holding it.
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, new Vector3(0f, 0f, 0), 5f * Time.deltaTime);
        }
        // Same facing flip as bossControl: more than 0.2 units of travel sets scale x to x2 or
        // -x2.
        if (transform.position.x-tx>0.2f){tx=transform.position.x;x1=x2;transform.localScale = new Vector3(x1,z,z);}
		if (transform.position.x - tx < -0.2f) { tx = transform.position.x; x1 = -x2; transform.localScale=new Vector3(x1,z,z);}
			
		// Shrinks by one unit per second during the 0.2 s before Destroy.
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
		tdx=Mathf.Abs(transform.position.x-Player.transform.position.x);
		tdy=Mathf.Abs(transform.position.y-Player.transform.position.y);
		// Grabbing sets checknc before the tests below, so they see it in the same frame.
		if (UIControls.bnamcham == true && (tdx <= 4f && tdy <= 4f))
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, PlayerControls.player1.namcham, 7f * Time.deltaTime);
            checknc = true;
        }
		if(UIControls.bnamcham==false)
		{
			// On release, one last wander step is taken if the enemy had been held; then checknc
			// clears and normal wandering resumes on the next frame.
			if(checknc) transform.Translate(vector * speed * Time.deltaTime);
            checknc = false;
        }
		if(UIControls.bnamcham==true)
		{
			// While the enemy is held but outside the box, it keeps drifting here along its last
			// vector, because checknc still blocks the wander branch and no new vector is drawn.
			if(checknc&&(tdx>4f||tdy>4))
			{
				transform.Translate(vector * speed * Time.deltaTime);
			}
		}
    }
	public void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
			checkdie=true;
            Destroy(gameObject,0.2f);
            GetComponent<Collider2D>().enabled = false;
			speed=0;
        }
    }
}
