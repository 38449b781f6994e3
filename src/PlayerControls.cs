/*
 * Drives the player fish through one level. Awake stores the level number from PlayerPrefs. Start
 * then resets the shared static flags and counters, freezes time behind the mission panel, and
 * loads that level's table of gold and progress values. Update turns fsuper, the eat-progress
 * fraction, into a growth stage, a win or a death, keeps the combo running, and moves the fish
 * with one of three input modes chosen by UIControls flags. OnTriggerEnter2D reacts to colliders
 * by tag: eating adds progress and saves gold, bigger fish kill unless a protection flag is set,
 * and items start timed coroutines that raise static flags for a few seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerControls : MonoBehaviour
{

	/// <summary>
	/// Holds the most recent instance set in Awake; because it is static, other classes can reach
	/// the player without a scene search.
	/// </summary>
	public static PlayerControls player1;
	/// <summary>
	/// Awake runs before Start, so idLevel is ready when Start chooses the level table; a missing
	/// key gives level 1.
	/// </summary>
	void Awake ()
	{
		player1 = this;
		idLevel = PlayerPrefs.GetInt (FileManager.KEY_CURRENT_LEVEL, 1);
	}
	public  VirtualJoystick joysticks;
	/// <summary>
	/// 7 is the normal play speed; Start sets it to 0 until the first touch starts play.
	/// </summary>
	public float moveSpeed = 7;

	private float x;
	/// <summary>
	/// X position at which the sprite was last flipped; the flip code in Update compares the
	/// current X against it.
	/// </summary>
	private float x1;

	public Vector3 MoveVector { get; set; }

	/// <summary>
	/// Copy of the player position, refreshed each frame in Update and public for other scripts.
	/// </summary>
	public  Vector3 namcham;
	public  Image super;
	public  GameObject effnamcham1;
	/// <summary>
	/// Eat progress: each eaten fish adds its sumca share, and 1 or more means the level is won; it
	/// is not capped, so it can pass 1.
	/// </summary>
	private float fsuper;
	public  Text txtgold;
	public  Text txtcb;

	/// <summary>
	/// Mirror of the PlayerPrefs "gold" value; Update reloads it every frame and each pickup saves
	/// it straight back.
	/// </summary>
	private int gold=0;
	private int cb = 0;
	/// <summary>
	/// Seconds left before the combo counter cb resets; each eaten fish sets it back to 4.
	/// </summary>
	private float timecb = 0;
	public bool checkdie = false;
	/// <summary>
	/// z and x2 are the current scale magnitudes for Y/Z and for X; the growth stage sets them and
	/// the flip code applies them.
	/// </summary>
	private float z;
	private float x2;
	public GameObject diengiat;
	public bossControls2 boss2;
	public bossControls3 boss3;
	public GameObject effOc;
	void Start ()
	{		
		// endTimer is shared by the win delay and the death delay, so it must start at 0.
		endTimer=0;
		imgcb.fillAmount=0;
		sound.volume=PlayerPrefs.GetFloat("sound", 1);
		soundCb.volume=PlayerPrefs.GetFloat("sound", 1);
		soundItem.volume=PlayerPrefs.GetFloat("sound", 1);
		soundWin.volume=PlayerPrefs.GetFloat("sound", 1);
		sound.Stop ();
		soundCb.Stop ();
		soundItem.Stop ();
		soundWin.Stop ();
		soundBoom.Stop ();
		ax=0;
		ay=0;
		pass=false;
		bkhien = false;
		UIControls.bthuoc = false;
		UIControls.bnamcham = false;
		fristload.SetActive (true);
		overgame = false;
		firstgame = false;
		bossControls0.checkoc = false;
		// With timeScale 0, WaitForSeconds coroutines and deltaTime stop, but Update keeps
		// running, so the frame-based countdown and the start touch still work.
		Time.timeScale = 0;
		PanelMiss.SetActive (true);
		bgpanel.sprite = mission;
		btnext.SetActive (false);
		bthome1.SetActive (false);
		bthome2.SetActive (false);
		btreplay1.SetActive (false);
		btreplay2.SetActive (false);
		moveSpeed = 0;

		//////item an duoc
		fishint0=0;
		// These counters are static, so they outlive scene reloads; they are zeroed here so every
		// attempt starts counting from nothing.
		fishint1=0;
		fishint2=0;
		fishint3=0;
		khienint=0;
		ruaint=0;
		saodoint=0;
		saovangint=0;
		comboint=0;
		vangint=0;
		thoigianint=0;
		ocint=0;
		camapint=0;


		checkfs = true;
		countdownOver = false;
		// The countdown is in frames, not seconds: Update takes 1 from it per unpaused frame once
		// UIControls.bok is set.
		cctime = 20;
		dongbang = false;
		brua = false;
		fsuper = 0;
		super.fillAmount = 0;
		gold = PlayerPrefs.GetInt ("gold");

		z = 2.818192f;
		x2 = 2.818192f;
		transform.localScale = new Vector3 (z, z, z);
		// Per-level table: n is the progress total and ca0int to ca3int are gold per fish type.
		// For example, level 13 gives n=700 and ca1int=6, so one ca1 fish pays 6 gold and adds
		// 6/700 to progress.
		switch (idLevel) {
		case 1:
			n = 100;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 2:
			n = 150;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 3:
			n = 200;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 4:
			n = 250;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 5:
			n = 300;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 6:
			n = 350;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 7:
			n = 400;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 8:
			n = 450;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 9:
			n = 500;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 10:
			n = 550;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 11:
			n = 600;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 12:
			n = 650;
			svint = 20;
			sdint = 100;
			ca0int = 1;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 13:
			n = 700;
			svint = 20;
			sdint = 100;
			ca0int = 2;
			ca1int = 6;
			ca2int = 10;
			ca3int = 14;
			break;

		case 14:
			n = 750;
			svint = 20;
			sdint = 100;
			ca0int = 2;
			ca1int = 6;
			ca2int = 10;
			ca3int = 14;
			break;

		case 15:
			n = 800;
			svint = 30;
			sdint = 150;
			ca0int = 3;
			ca1int = 6;
			ca2int = 12;
			ca3int = 15;
			break;

		case 16:
			n = 850;
			svint = 50;
			sdint = 150;
			ca0int = 3;
			ca1int = 9;
			ca2int = 12;
			ca3int = 15;
			break;

		case 17:
			n = 900;
			svint = 40;
			sdint = 200;
			ca0int = 3;
			ca1int = 10;
			ca2int = 16;
			ca3int = 19;
			break;

		case 18:
			n = 950;
			svint = 20;
			sdint = 100;
			ca0int = 3;
			ca1int = 2;
			ca2int = 4;
			ca3int = 8;
			break;

		case 19:
			n = 1000;
			svint = 40;
			sdint = 150;
			ca0int = 3;
			ca1int = 9;
			ca2int = 14;
			ca3int = 19;
			break;

		case 20:
			n = 1050;
			svint = 30;
			sdint = 150;
			ca0int = 3;
			ca1int = 10;
			ca2int = 18;
			ca3int = 20;
			break;

		case 21:
			n = 1100;
			svint = 50;
			sdint = 150;
			ca0int = 4;
			ca1int = 10;
			ca2int = 18;
			ca3int = 25;
			break;

		case 22:
			n = 1150;
			svint = 60;
			sdint = 180;
			ca0int = 4;
			ca1int = 11;
			ca2int = 19;
			ca3int = 23;
			break;

		case 23:
			n = 1200;
			svint = 60;
			sdint = 180;
			ca0int = 4;
			ca1int = 12;
			ca2int = 20;
			ca3int = 24;
			break;

		case 24:
			n = 1250;
			svint = 60;
			sdint = 200;
			ca0int = 5;
			ca1int = 14;
			ca2int = 22;
			ca3int = 26;
			break;

		case 25:
			n = 1300;
			svint = 100;
			sdint = 300;
			ca0int = 5;
			ca1int = 15;
			ca2int = 25;
			ca3int = 35;
			break;

		case 26:
			n = 1350;
			svint = 100;
			sdint = 300;
			ca0int = 10;
			ca1int = 16;
			ca2int = 26;
			ca3int = 36;
			break;

		case 27:
			n = 1400;
			svint = 120;
			sdint = 360;
			ca0int = 10;
			ca1int = 17;
			ca2int = 27;
			ca3int = 37;
			break;

		case 28:
			n = 1450;
			svint = 120;
			sdint = 360;
			ca0int = 12;
			ca1int = 18;
			ca2int = 28;
			ca3int = 38;
			break;

		case 29:
			n = 1500;
			svint = 120;
			sdint = 360;
			ca0int = 12;
			ca1int = 19;
			ca2int = 29;
			ca3int = 39;
			break;

		case 30:
			n = 1550;
			svint = 150;
			sdint = 360;
			ca0int = 15;
			ca1int = 20;
			ca2int = 30;
			ca3int = 40;
			break;

		case 31:
			n = 1600;
			svint = 150;
			sdint = 360;
			ca0int = 10;
			ca1int = 20;
			ca2int = 30;
			ca3int = 40;
			break;

		case 32:
			n = 1700;
			svint = 150;
			sdint = 360;
			ca0int = 11;
			ca1int = 22;
			ca2int = 33;
			ca3int = 44;
			break;

		case 33:
			n = 1800;
			svint = 150;
			sdint = 360;
			ca0int = 12;
			ca1int = 24;
			ca2int = 36;
			ca3int = 48;
			break;

		case 34:
			n = 1900;
			svint = 150;
			sdint = 360;
			ca0int = 1;
			ca1int = 26;
			ca2int = 39;
			ca3int = 52;
			break;

		case 35:
			n = 2000;
			svint = 200;
			sdint = 500;
			ca0int = 14;
			ca1int = 28;
			ca2int = 42;
			ca3int = 56;
			break;

		case 36:
			n = 2200;
			svint = 200;
			sdint = 500;
			ca0int = 15;
			ca1int = 30;
			ca2int = 45;
			ca3int = 60;
			break;

		case 37:
			n = 2500;
			svint = 200;
			sdint = 500;
			ca0int = 15;
			ca1int = 30;
			ca2int = 45;
			ca3int = 60;
			break;

		case 38:
			n = 2700;
			svint = 200;
			sdint = 500;
			ca0int = 16;
			ca1int = 32;
			ca2int = 48;
			ca3int = 64;
			break;

		case 39:
			n = 2900;
			svint = 200;
			sdint = 500;
			ca0int = 17;
			ca1int = 34;
			ca2int = 52;
			ca3int = 68;
			break;

		case 40:
			n = 3300;
			svint = 300;
			sdint = 600;
			ca0int = 18;
			ca1int = 36;
			ca2int = 54;
			ca3int = 72;
			break;

		case 41:
			n = 3600;
			svint = 300;
			sdint = 600;
			ca0int = 19;
			ca1int = 38;
			ca2int = 56;
			ca3int = 76;
			break;

		case 42:
			n = 4000;
			svint = 300;
			sdint = 600;
			ca0int = 2;
			ca1int = 40;
			ca2int = 60;
			ca3int = 80;
			break;

		case 43:
			n = 4400;
			svint = 300;
			sdint = 600;
			ca0int = 22;
			ca1int = 44;
			ca2int = 66;
			ca3int = 88;
			break;

		case 44:
			n = 4700;
			svint = 300;
			sdint = 600;
			ca0int = 23;
			ca1int = 50;
			ca2int = 70;
			ca3int = 90;
			break;

		case 45:
			n = 5000;
			svint = 300;
			sdint = 600;
			ca0int = 25;
			ca1int = 50;
			ca2int = 70;
			ca3int = 100;
			break;
		}
		// Both sides are floats, so this is real division: level 1 gives 1/100 = 0.01, so 100 ca0
		// fish fill the bar. A level outside 1 to 45 leaves every value at 0, and 0f/0f is NaN.
		sumca0 = ca0int / n;
		sumca1 = ca1int / n;
		sumca2 = ca2int / n;
		sumca3 = ca3int / n;


	}
	/// <summary>
	/// Progress added per eaten fish of each type; set once in Start.
	/// </summary>
	private float sumca0,sumca1,sumca2,sumca3;
	void Update ()
	{
		// Spins the shield effect 10 degrees per frame and wraps past 360, so the speed depends on
		// the frame rate.
		tanz+=10;
		if (tanz > 360) {
			tanz = 0;
		}
		effkhien.transform.rotation = Quaternion.Euler (0,0,tanz);
		// Drains the combo bar by 0.005 per frame, so a full bar empties in 200 frames; fillAmount
		// stays clamped at 0.
		imgcb.fillAmount-=0.005f;


		if (UIControls.bnamcham) {
			effnamcham1.SetActive (true);
		}
		if (!UIControls.bnamcham) {
			effnamcham1.SetActive (false);
		}

		// Starting needs exactly one touch, the 20-frame countdown (countdownOver) to be over, and no
		// pause. firstgame makes this run only once.
		if (Input.touchCount==1 && !firstgame && countdownOver &&!UIControls.checkpause ) {
			PanelMiss.SetActive (false);
			moveSpeed = 7;
			Time.timeScale = 1;
			firstgame = true;
		}
		// Back returns to the map either before play starts or during play once UIControls.bok is
		// set. The 0.2 s wait in loadmaps lets the loading panel show first.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (!UIControls.bok && !firstgame) {
				loadingg.SetActive (true);
				StartCoroutine (loadmaps ());
			}
			if (UIControls.bok && firstgame) {
				loadingg.SetActive (true);
				StartCoroutine (loadmaps ());
			}
		}
		if (UIControls.bok && firstgame) {
			fristload.SetActive (false);
		}

		// Reloading gold every frame keeps the text in step with PlayerPrefs, including changes
		// made by other scripts.
		gold = PlayerPrefs.GetInt ("gold");

		// The 20-frame countdown that must finish before the start touch is accepted.
		if (UIControls.bok && !UIControls.checkpause) {
			cctime--;
			if (cctime <= 0) {
				cctime = 0;
				countdownOver = true;
			}
		}

		// Once the bar is full, soundWin plays once and endTimer accumulates.
		// After 1 s the win panel opens and time freezes, which stops further accumulation.
		if (fsuper >= 1) {
			if (!pass) soundWin.Play ();
			pass = true;
			endTimer += Time.deltaTime;
		}
		// Resetting endTimer while time is frozen keeps this block from running again, because
		// deltaTime is 0 from now on.
		if (pass && endTimer >= 1) {
			
			btnext.SetActive (true);
			bthome1.SetActive (true);
			bthome2.SetActive (false);
			btreplay1.SetActive (true);
			btreplay2.SetActive (false);
			FileManager.UpdateLevel (idLevel);
			bgpanel.sprite = nextlevel;
			PanelMiss.SetActive (true);
			Time.timeScale = 0;
			endTimer = 0;
		}

		namcham = transform.position;
		if (bkhien) {
			effkhien.SetActive (true);
		}
		if (!bkhien) {
			effkhien.SetActive (false);
		}


		// Death waits 0.5 s of endTimer before the game-over panel, giving the death effect time to
		// play.
		if (checkdie) {
			moveSpeed = 0;
			overgame = true;
			endTimer += Time.deltaTime;
		}
		// Several later checks set moveSpeed again in the same frame; the last matching assignment
		// is the one used for movement.
		if (UIControls.checkpause) {
			moveSpeed = 0;
		}
		if (!UIControls.checkpause) {
			moveSpeed = 7;
		}
		// The 0.5 s death delay uses the same endTimer. Destroying the player ends its Update, so
		// this panel setup runs once.
		if (overgame  && endTimer >= 0.5f) {
			Time.timeScale = 0;
			bgpanel.sprite = gameover;
			MyAdvertisement.ShowFullNormal ();
			PanelMiss.SetActive (true);
			btnext.SetActive (false);
			bthome1.SetActive (false);
			bthome2.SetActive (true);
			btreplay1.SetActive (false);
			btreplay2.SetActive (true);
		
			Destroy (gameObject);
		}

		// The electric shock stops the fish while checkdiengiat is true, which is 3 s from the
		// cadien coroutine.
		if (checkdiengiat && !UIControls.checkpause) {
			moveSpeed = 0;
			diengiat.SetActive (true);
		}
		if (!checkdiengiat && !UIControls.checkpause) {
			moveSpeed = 7;
		}
		// While checkset is true (1 s from checksets), the fish has no collider and no sprite, so
		// nothing it touches triggers.
		if (checkset && !UIControls.checkpause) {
			moveSpeed = 0;
			gameObject.GetComponent<Collider2D> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		}
		// Visibility, the collider and speed come back only when neither the shock nor the hide
		// timer is active, and the fish is not dead.
		if (!checkset && !checkdiengiat && !UIControls.checkpause && !checkdie) {
			moveSpeed = 7;
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			diengiat.SetActive (false);
			gameObject.GetComponent<Collider2D> ().enabled = true;
		}

		// One checkfish coroutine starts on each frame where progress is 0 or inside a growth
		// band; the first one to finish, 2 s of scaled time later, clears checkfs.
		if (fsuper == 0) {
			StartCoroutine (checkfish ());
		}
		if ((fsuper >= 0.2f && fsuper <= 0.22f) || (fsuper >= 0.5f && fsuper < 0.52f)) {
			StartCoroutine (checkfish ());
		}
		// Shows the hint object for the current stage while checkfs holds: ca1 at 0 progress, ca2
		// at 0.2 to 0.22, and ca3 at 0.5 to 0.52.
		if (checkfs && fsuper == 0) {
			ca1.SetActive (true);
		}
		if (checkfs && fsuper >= 0.2f && fsuper <= 0.22f) {
			ca2.SetActive (true);
		}
		if (checkfs && fsuper >= 0.5f && fsuper <= 0.52f) {
			ca3.SetActive (true);
		}
		if (!checkfs) {
			ca1.SetActive (false);
			ca2.SetActive (false);
			ca3.SetActive (false);
		}


		// Growth stage: below 0.2 is small, 0.2 to 0.5 is medium, and 0.5 or more is large.
		// UIControls.bthuoc moves the fish up one stage, and the static check flags tell
		// OnTriggerEnter2D which bigger fish it may eat.
		if (fsuper < 0.2f && !UIControls.bthuoc) {
			gameObject.GetComponent<Animator> ().Play ("Player");
			bossControls2.check = false;
			bossControls3.check = false;
			z = 2.818192f;
			x2 = 2.818192f;
		}
		if (fsuper >= 0.2f && fsuper < 0.5f && !UIControls.bthuoc) {
			z = 2.818192f;
			x2 = 2.818192f;
			gameObject.GetComponent<Animator> ().Play ("Player2");
			bossControls2.check = true;
			bossControls3.check = false;
		}
		if (fsuper < 0.2f && UIControls.bthuoc) {
			z = 2.818192f;
			x2 = 2.818192f;
			gameObject.GetComponent<Animator> ().Play ("Player2");
			bossControls2.check = true;
			bossControls3.check = false;
		}
		if (fsuper >= 0.2f && fsuper < 0.5f && UIControls.bthuoc) {
			gameObject.GetComponent<Animator> ().Play ("Player3");
			bossControls2.check = true;
			bossControls3.check = true;
			z = 2.480009f;
			x2 = 2.480009f;
			z = 4f;
			x2 = 4f;
		}
		if (fsuper >= 0.5f) {
			z = 4f;
			x2 = 4f;
			z = 2.480009f;
			x2 = 2.480009f;
			bossControls2.check = true;
			bossControls3.check = true;
			gameObject.GetComponent<Animator> ().Play ("Player3");
		}


		// comboint keeps the best combo reached this attempt.
		if (cb > comboint) {
			comboint = cb;
		}
		txtgold.text = string.Empty + gold;
		// When the combo time runs out, cb goes back to 0, so the next eat starts a new combo at
		// 1.
		if (timecb > 0) {
			timecb -= Time.deltaTime;
		}
		if (timecb <= 0) {
			cb = 0;
		}
		txtcb.text = string.Empty + cb;
		//lat ca
		if ((transform.position.x - x1) > 0.3f) {
			// Flips only after moving more than 0.3 units from the last flip point, so small
			// back-and-forth moves do not make the sprite flicker. For example, from x1=0, moving
			// to 0.31 faces right and moving to -0.31 faces left.
			x1 = transform.position.x;
			x = x2;
			transform.localScale = new Vector3 (x, z, z);
		}
		if ((transform.position.x - x1) < (-0.3f)) {
			x1 = transform.position.x;
			x = -x2;
			transform.localScale = new Vector3 (x, z, z);
		}

//ham bien trong man choi
		gameObject.transform.position = new Vector3 (Mathf.Clamp (gameObject.transform.position.x, -12.4f, 12.4f), Mathf.Clamp (gameObject.transform.position.y, -7.4f, 7.4f), 0);
	
//điều khiển cầm nghiêng
		if(UIControls.k3 == 1)
		{	tiltSpeed = moveSpeed / 10f;
			// Tilt mode: with moveSpeed 7, tiltSpeed is 0.7, and the device tilt is applied every
			// frame without deltaTime; the position clamp above keeps the fish in range -12.4 to
			// 12.4 by -7.4 to 7.4.
			ax = Input.acceleration.x * tiltSpeed;
			ay = Input.acceleration.y * tiltSpeed;
			transform.Translate(ax,ay,0);

		}

		//điều khiển chạm di chuyển
		if (UIControls.k4 == 1) {
			if (Input.touchCount == 1 && firstgame) {
				touch = Input.GetTouch (0);
				// Maps the screen to world space in a range of -12.5 to 12.5 by -7.5 to 7.5; a
				// touch at the screen center gives (0,0), and the fish moves toward it at
				// moveSpeed units per second.
				float posx = -12.5f + 25 * touch.position.x / Screen.width;
				float posy = -7.5f + 15 * touch.position.y / Screen.height;
				Vector3 target = new Vector3 (posx, posy, 0);
				gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, target, moveSpeed * Time.deltaTime);
			}
		}
		// dòng điều khiển joystick
		if (UIControls.k1 == 1 || UIControls.k2 == 1) {
			// Joystick mode: input is read and applied in the same frame.
			MoveVector = poolInput ();
			Move ();
		}
	}

	///////////////////////// anh huong item trong man choi
	public void OnTriggerEnter2D (Collider2D coll)
	{
		
		// Small fish: progress, combo and gold. From the 11th fish in a combo, gold doubles: with
		// ca0int 1, the 11th fish pays 2. The 10th fish plays the combo sound and wow effect in
		// place of the usual effect.
		if (coll.gameObject.tag == "ca0") {
			
			timecb = 4;
			imgcb.fillAmount=1;
			fsuper += sumca0;
			super.fillAmount = fsuper;
			fishint0++;

			cb++;
			sound.Play ();
			if (cb != 10) {
				Instantiate (effnew, transform.position, Quaternion.identity);
			}

			if (cb > 10) {
				gold += (int)ca0int*2;
				vangint += (int)ca0int*2;
			}
			if (cb <= 10) {
				gold += (int)ca0int;
				vangint += (int)ca0int;
			}
			if (cb == 10) {
				soundCb.Play ();
				Instantiate (wow, transform.position, Quaternion.identity);
			}

			// Saving on every pickup means the next Update, which reloads gold, sees the new
			// total.
			PlayerPrefs.SetInt ("gold", gold);
			PlayerPrefs.Save ();

		}
		if (coll.gameObject.tag == "ca1") {
			fsuper += sumca1;
			timecb = 4;
			imgcb.fillAmount=1;
			// Lowers the shared ca1 count in spwanboss for each ca1 fish eaten.
			spwanboss.demca1--;
			super.fillAmount = fsuper;
			cb++;
			sound.Play ();
			fishint1++;
			if (cb != 10) {
				Instantiate (effnew, transform.position, Quaternion.identity);
			}
			if (cb > 10) {
				gold += (int)ca1int*2;
				vangint += (int)ca1int*2;
			}
			if (cb <= 10) {
				gold += (int)ca1int;
				vangint += (int)ca1int;
			}
			if (cb == 10) {
				soundCb.Play ();
				Instantiate (wow, transform.position, Quaternion.identity);

			}
			PlayerPrefs.SetInt ("gold", gold);
			PlayerPrefs.Save ();
			// Turns the stage hint back on when this eat lands progress in a growth band.
			if ((fsuper >= 0.2f && fsuper <= 0.22f)||(fsuper >= 0.5f && fsuper <= 0.52f)) {
				checkfs = true;
			}
		}
		if (coll.gameObject.tag == "ca2") {

			// ca2 is edible once progress reaches 0.2 or bossControls2.check is set by the growth
			// stage.
			if (fsuper >= 0.2f || bossControls2.check) {
				fsuper += sumca2;
				spwanboss.demca2--;
				super.fillAmount = fsuper;
				sound.Play ();
				fishint2++;

				timecb = 4;
				imgcb.fillAmount=1;
				// cb is compared before it is increased here, so 9 matches the cb != 10 test the
				// other fish use after increasing it.
				if (cb != 9) {
					Instantiate (effnew, transform.position, Quaternion.identity);
				}
				cb++;
				if (cb > 10) {
					gold += (int)ca2int*2;
					vangint += (int)ca2int*2;
				}
				if (cb <= 10) {
					gold += (int)ca2int;
					vangint += (int)ca2int;
				}
				if (cb == 10) {					
					soundCb.Play ();
					Instantiate (wow, transform.position, Quaternion.identity);

				}

				PlayerPrefs.SetInt ("gold", gold);
				PlayerPrefs.Save ();
				//ăn cá to hơn bé
				gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 4;
			}
			// Touching ca2 while too small kills the fish, unless bset, the shield (bkhien) or the
			// freeze (dongbang) applies; with bset, checksets hides the fish for 1 s instead.
			if (fsuper < 0.2f && !UIControls.bset && !bkhien && !dongbang && !bossControls2.check) {
				
				coll.gameObject.GetComponent<Collider2D> ().enabled = false;
				moveSpeed = 0;
				gameObject.GetComponent<Collider2D> ().enabled = false;
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				Instantiate (effdieet, transform.position, Quaternion.identity);
				checkdie = true;
			}
			if (fsuper < 0.2f && UIControls.bset && !dongbang && !bkhien && !bossControls2.check) {
				StartCoroutine (checksets ());
			}
			if ((fsuper >= 0.2f && fsuper <= 0.22f)||(fsuper >= 0.5f && fsuper <= 0.52f)) {
				checkfs = true;
			}


		}


		if (coll.gameObject.tag == "ca3") {
			// ca3 needs progress of at least 0.5 or bossControls3.check; the rest follows the ca2
			// rules with 0.5 as the limit.
			if (fsuper >= 0.5f || bossControls3.check) {
				fsuper += sumca3;
				spwanboss.demca3--;
				timecb = 4;
				sound.Play ();
				imgcb.fillAmount=1;
				super.fillAmount = fsuper;
				fishint3++;
				cb++;
				if (cb != 10) {
					Instantiate (effnew, transform.position, Quaternion.identity);
				}
				if (cb > 10) {
					gold += (int)ca3int*2;
					vangint += (int)ca3int*2;
				}
				if (cb <= 10) {
					gold += (int)ca3int;
					vangint += (int)ca3int;
				}
				if (cb == 10) {					
					soundCb.Play ();
					Instantiate (wow, transform.position, Quaternion.identity);

				}

				PlayerPrefs.SetInt ("gold", gold);
				PlayerPrefs.Save ();
			}
			if (fsuper < 0.5f && !UIControls.bset && !bkhien && !dongbang && !bossControls3.check) {
				moveSpeed = 0;
				coll.gameObject.GetComponent<Collider2D> ().enabled = false;
				gameObject.GetComponent<Collider2D> ().enabled = false;
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				checkdie = true;
				Instantiate (effdieet, transform.position, Quaternion.identity);
			}
			if (fsuper < 0.5f && UIControls.bset && !dongbang && !bkhien && !bossControls3.check) {
				StartCoroutine (checksets ());
			}
			if ((fsuper >= 0.2f && fsuper <= 0.22f)||(fsuper >= 0.5f && fsuper <= 0.52f)) {
				checkfs = true;
			}
		}
		// camap kills unless bset, which hides the fish for 1 s, or the shield is on; the freeze
		// does not protect against it.
		if (coll.gameObject.tag == "camap") {

			if (UIControls.bset) {
				StartCoroutine (checksets ());
			}
			if (!UIControls.bset && !bkhien) {
				coll.gameObject.GetComponent<Collider2D> ().enabled = false;
				moveSpeed = 0;
				gameObject.GetComponent<Collider2D> ().enabled = false;
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				checkdie = true;
				Instantiate (effdieet, transform.position, Quaternion.identity);
			}
		}
		if (coll.gameObject.tag == "sua") {
			StartCoroutine (effitems ());
			soundItem.Play ();
		}
		if (coll.gameObject.tag == "khien") {
			StartCoroutine (effitems ());
			StartCoroutine (fkhien ());
			khienint++;
			soundItem.Play ();
			Destroy (coll.gameObject);
		}
		if (coll.gameObject.tag == "cabang") {
			StartCoroutine (effitems ());
			Destroy (coll.gameObject);
			StartCoroutine (bang ());
			soundItem.Play ();
		}
		if (coll.gameObject.tag == "oc") {
			StartCoroutine (effitems ());
			StartCoroutine (effOcc ());
			ocint++;
			soundItem.Play ();
			Destroy (coll.gameObject);
		}
		// The shock only applies when neither the shield nor the freeze is active.
		if (coll.gameObject.tag == "cadien") {
			if (!bkhien && !dongbang) {
				StartCoroutine (cadien ());
			}
		}
		if (coll.gameObject.tag == "bom") {
			StartCoroutine (effitems ());
			Destroy (coll.gameObject);
			StartCoroutine (checkboms ());
			soundItem.Play ();
			soundBoom.Play ();
		}
		if (coll.gameObject.tag == "rua") {
			StartCoroutine (effitems ());
			ruaint++;
			Destroy (coll.gameObject);
			StartCoroutine (rua ());
			soundItem.Play ();
		}
		if (coll.gameObject.tag == "saodo") {
			StartCoroutine (effitems ());
			Destroy (coll.gameObject);
			// Star pickups add the flat gold amount from the level table, with no combo effect.
			gold += (int)sdint;
			vangint += (int)sdint;
			saodoint++;
			PlayerPrefs.SetInt ("gold", gold);
			PlayerPrefs.Save ();
			soundItem.Play ();
		}
		if (coll.gameObject.tag == "saovang") {
			StartCoroutine (effitems ());
			Destroy (coll.gameObject);
			saovangint++;
			gold += (int)svint;
			vangint += (int)svint;
			PlayerPrefs.SetInt ("gold", gold);
			PlayerPrefs.Save ();
			soundItem.Play ();
		}

	}

	/// <summary>
	/// Shows the pickup effect for 0.8 s and then destroys it.
	/// </summary>
	IEnumerator effitems ()
	{
		yield return new WaitForSeconds (0);
		var effect = Instantiate (effitem, transform.position, Quaternion.identity);
		yield return new WaitForSeconds (0.8f);
		Destroy (effect);
	}

	/// <summary>
	/// Each timed item coroutine sets a static flag, waits in scaled time, then clears it. Two
	/// overlapping pickups can overlap, so the first one to finish clears the flag early.
	/// </summary>
	IEnumerator rua ()
	{
		yield return new WaitForSeconds (0);
		brua = true;
		yield return new WaitForSeconds (5);
		brua = false;
	}

	IEnumerator bang ()
	{
		yield return new WaitForSeconds (0);
		dongbang = true;
		yield return new WaitForSeconds (5);
		dongbang = false;
	}

	IEnumerator fkhien ()
	{
		yield return new WaitForSeconds (0);
		bkhien = true;
		yield return new WaitForSeconds (7);
		bkhien = false;
	}

	IEnumerator cadien ()
	{
		yield return new WaitForSeconds (0);
		checkdiengiat = true;
		yield return new WaitForSeconds (3);
		checkdiengiat = false;
	}

	IEnumerator checksets ()
	{
		yield return new WaitForSeconds (0);
		checkset = true;
		yield return new WaitForSeconds (1);
		checkset = false;
	}

	/// <summary>
	/// Uses realtime so the scene still loads while timeScale is 0.
	/// </summary>
	IEnumerator loadmaps ()
	{
		yield return new WaitForSecondsRealtime (0.2f);
		Application.LoadLevel ("MapsLevel");
	}

	IEnumerator checkfish ()
	{
		yield return new WaitForSeconds (2f);
		checkfs = false;
	}

	/// <summary>
	/// checkbom is raised for only 0.1 s of scaled time.
	/// </summary>
	IEnumerator checkboms ()
	{
		yield return new WaitForSeconds (0);
		checkbom = true;
		yield return new WaitForSeconds (0.1f);
		checkbom = false;
	}

	IEnumerator effOcc ()
	{
		yield return new WaitForSeconds (0);
		effOc.SetActive (true);
		bossControls0.checkoc = true;
		yield return new WaitForSeconds (5);
		effOc.SetActive (false); 
		bossControls0.checkoc = false; 
	}

	void Move ()
	{
		transform.Translate (MoveVector * moveSpeed * Time.deltaTime);
	}

	/// <summary>
	/// Normalizing only above length 1 keeps a diagonal push from going faster than a straight one
	/// while still allowing partial stick input.
	/// </summary>
	Vector3 poolInput ()
	{
		Vector3 dir = Vector3.zero;
		dir.x = joysticks.Horizontal ();
		dir.y = joysticks.Vertical ();
		if (dir.magnitude > 1) {
			dir.Normalize ();
		}
		return dir;
	}

	public static bool checkbom = false;
	public static bool bkhien = false;
	public  GameObject effkhien;

	public GameObject ca1;
	public GameObject ca2;
	public GameObject ca3;
	public bool checkfs = true;
	public bool checkload=false;
	public GameObject wow;


	private Touch touch;
	public bool checkset = false;
	public bool checkdiengiat = false;
	public static bool dongbang = false;


	/// <summary>
	/// Level table values from Start; they are floats so the sumca divisions are not integer
	/// divisions.
	/// </summary>
	private float n;
	private float svint;
	private float sdint;
	private float ca0int;
	private float ca1int;
	private float ca2int;
	private float ca3int;


	//////item an duoc
	public static int fishint0=0;
	public static int  fishint1=0;
	public static int fishint2=0;
	public static int fishint3=0;
	public static int  khienint=0;
	public static int ruaint=0;
	public static int saovangint=0;
	public static int  saodoint=0;
	public static int  comboint=0;
	public static int vangint=0;
	public static int  thoigianint=0;
	public static int ocint=0;
	public static int camapint=0;
	//info cam ca
	private int idLevel;

	//	 nhiem y
	public static bool pass = false;
	public static bool brua=false;
	public static bool overgame=false;

	public  GameObject PanelMiss;
	public Image bgpanel;
	public Sprite mission;
	public Sprite gameover;
	public Sprite nextlevel;

	public GameObject btnext;
	public GameObject bthome1;
	public GameObject btreplay1;
	public GameObject btreplay2;
	public GameObject bthome2;

	private bool firstgame = false;
	private float tiltSpeed;
	private float ax;
	private float ay;

	//volum
	public Image imgcb;
	public AudioSource sound;
	public AudioSource soundCb;
	public AudioSource soundItem;
	public AudioSource soundWin;
	public AudioSource soundBoom;
	public GameObject loadingg;
	public GameObject fristload;
	private bool countdownOver = false;
	/// <summary>
	/// Frames left before the start touch is accepted; see the countdown in Update.
	/// </summary>
	private float cctime=20;
	
	public GameObject effitem;
	private float endTimer=0;

	public GameObject effeat;
	public GameObject effdieet;

	/// <summary>
	/// Shield effect rotation in degrees, wrapped to 0 to 360 by Update.
	/// </summary>
	private int tanz = 0;

	public GameObject effnew;
}
