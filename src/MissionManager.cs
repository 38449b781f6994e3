/*
 * Fills a three-row mission display for the current level and tracks which missions are met. Awake
 * fixes the camera aspect and reads the level number from PlayerPrefs, and Start blanks the nine
 * text fields and hides the three icons. Every frame, Update copies the saved completion record
 * for that level into the static flags c1, c2 and c3, and swaps the matching saovang images to
 * nv[2] for flags already at 1. It then runs the one branch for the current level, which fills
 * each row with a label, a target and live progress read from PlayerControls or UIControls
 * counters, and raises a flag when that row's goal is met.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionManager : MonoBehaviour {
	/// <summary>
	/// Row texts are named txtnv&lt;row&gt;&lt;column&gt;: column 1 holds a mission label taken
	/// from the ques strings, column 2 the fixed target, and column 3 the live progress.
	/// </summary>
	public Text txtnv11;
	public Text txtnv12;
	public Text txtnv13;
	public Text txtnv21;
	public Text txtnv22;
	public Text txtnv23;
	public Text txtnv31;
	public Text txtnv32;
	public Text txtnv33;
	/// <summary>
	/// Icons for rows 1 to 3. Each level branch enables only the icons it uses and sets their
	/// sprite, and some branches also set their scale.
	/// </summary>
	public Image img1;
	public Image img2;
	public Image img3;
	/// <summary>
	/// Level number, read once in Awake. It is 1-based and serves both to pick a branch in Update
	/// and, as idLevel-1, to index the level history.
	/// </summary>
	int idLevel;
	/// <summary>
	/// Sprites indexed directly by the branches, up to nv[16], so the array needs at least 17
	/// entries. nv[2] is the sprite given to saovang for a mission flagged as met.
	/// </summary>
	public Sprite[] nv;
	/// <summary>
	/// Per-frame progress values for rows 1 to 3, copied from the game counters at the start of a
	/// level branch and then shown and checked.
	/// </summary>
	int sl1;
	int sl2;
	int sl3;
	/// <summary>
	/// Mission flags, where 1 means met. They are static, so every instance shares them and other
	/// classes can read them. Each Update reloads them from the saved record and then lets the goal
	/// checks raise them.
	/// </summary>
	public static int c1;
	public static int c2;
	public static int c3;
	/// <summary>
	/// Indexed 0 to 2 against c1 to c3, so it needs at least three entries.
	/// </summary>
	public Image[] saovang;
	
	/// <summary>
	/// Row labels. The branches choose among these, and one label can fill several rows, as ques3
	/// does in rows 2 and 3 of level 3.
	/// </summary>
	string ques1 = "Pass scene in";
	string ques2 = "Hunters";
	string ques3 = "Increase";
	string ques4 = "Combo";
	string ques5 = "Use item";
	string ques6 = "Use all item";

	float width = 1280.0f;           // required width
	float height = 800.0f;            // required height
	
	/// <summary>
	/// Forces an aspect of 1280/800 = 1.6 on the main camera whatever the screen shape. Camera.main
	/// is null when no camera is tagged MainCamera, and this line would then throw.
	/// </summary>
	void Awake (){
		// set aspect ratio
		Camera.main.aspect = width / height;
		// Defaults to 1 when the key is missing, which selects the level 1 branch and history
		// entry 0. Unity runs Awake before Start and the first Update, so this value is set before
		// either uses it.
		idLevel=PlayerPrefs.GetInt(FileManager.KEY_CURRENT_LEVEL,1);
	}
	
	// Use this for initialization
	void Start () {
		// Every row starts empty and every icon hidden. A branch that leaves a row or icon
		// untouched therefore shows it blank, and a level number with no branch shows nothing at
		// all.
		txtnv11.text = string.Empty;
		txtnv12.text = string.Empty;
		txtnv13.text = string.Empty;

		txtnv21.text = string.Empty;
		txtnv22.text = string.Empty;
		txtnv23.text = string.Empty;

		txtnv31.text = string.Empty;
		txtnv32.text = string.Empty;
		txtnv33.text = string.Empty;

		img1.enabled = false;
		img2.enabled = false;
		img3.enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Fetched on every frame. The entry at idLevel-1 must exist: idLevel 1 reads index 0, and
		// a level past the list count throws ArgumentOutOfRangeException before any row is drawn.
		System.Collections.Generic.List<LevelComplete> lvh=FileManager.GetAllLevelComplete(); // load level history
		LevelComplete lvc=lvh[idLevel-1];
		// The saved values overwrite whatever the goal checks raised on the previous frame. Within
		// one frame c1 to c3 start from the record, and the checks below can only raise them to 1,
		// never set them back to 0.
		c1=lvc.idnv1;
		c2=lvc.idnv2;
		c3=lvc.idnv3;
		
		// These swaps run before the level branch, so they reflect only the saved flags. A goal
		// met live in this frame does not change these images in this pass.
		if(c1==1){
			saovang[0].sprite=nv[2];
		}
		
		if(c2==1){
			saovang[1].sprite=nv[2];
		}
		
		if(c3==1){
			saovang[2].sprite=nv[2];
		}
		
		// Level 1 targets 10 of fishint1, 150 of vangint, and a finish within 180 seconds by
		// thoigianint. For example, fishint1 = 7 shows '7/10' and leaves c1 at its saved value.
		if(idLevel==1){
			sl1=PlayerControls.fishint1;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.thoigianint;
			
			
			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.4f, 1.4f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[0];
			img2.sprite=nv[1];
			
			// Column 2 is fixed text, while column 3 and the checks use their own literal targets.
			// Changing a goal means editing all three places in step: here, the '/10' below, and
			// the 10 in the check.
			txtnv12.text = "x10";
			txtnv22.text = "x150";
			txtnv32.text = "180s";
			
			txtnv13.text = sl1+"/10";
			txtnv23.text = sl2+"/150";
			txtnv33.text = sl3+"s";
			
			// Each check can only raise its flag to 1. A failed check leaves the value loaded from
			// the record.
			if(sl1>=10){
				c1=1;
			}
			
			if(sl2>=150){
				c2=1;
			}
			// Time rows pass at or under the limit rather than above it. With a limit of 180, a
			// value of 175 passes and 181 does not.
			if(sl3<=180){
				c3=1;
			}
			

		}
		
		// Level 2 uses only img1, so img2 and img3 stay hidden as Start left them. Its targets are
		// 10 of fishint2, a comboint of 10, and 90 seconds.
		if(idLevel==2){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.thoigianint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.7f, 1.5f, 1.4f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques1;
			
			img1.sprite=nv[3];
			
			txtnv12.text = "x10";
			txtnv22.text = "x10";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/10";
			txtnv23.text = sl2+"/10";
			txtnv33.text = sl3+"s";
			
			if(sl1>=10){
				c1=1;
			}
			
			if(sl2>=10){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}

		}
		
		// Level 3 has three count goals and no time row, so row 3 shows 'n/250' rather than
		// seconds. All three icons are shown, and img2 keeps its existing scale.
		if(idLevel==3){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.saovangint;
			sl3=PlayerControls.vangint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(2.3f, 1.5f, 1.4f);

			img2.enabled = true;

			img3.enabled = true;
			img3.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img1.sprite=nv[6];
			img2.sprite=nv[13];
			img3.sprite=nv[1];
			
			txtnv12.text = "x5";
			txtnv22.text = "x2";
			txtnv32.text = "x250";
			
			txtnv13.text = sl1+"/5";
			txtnv23.text = sl2+"/2";
			txtnv33.text = sl3+"/250";
			
			if(sl1>=5){
				c1=1;
			}
			
			if(sl2>=2){
				c2=1;
			}
			if(sl3>=250){
				c3=1;
			}

			
		}
		
		// Level 4 does not set img1's scale, so that icon keeps whatever localScale it already
		// has. Its targets are fishint0 40, vangint 300 and 90 seconds.
		if(idLevel==4){
			sl1=PlayerControls.fishint0;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.thoigianint;
			


			img1.enabled = true;

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[14];
			img2.sprite=nv[1];
			
			txtnv12.text = "x40";
			txtnv22.text = "x300";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/40";
			txtnv23.text = sl2+"/300";
			txtnv33.text = sl3+"s";
			
			if(sl1>=40){
				c1=1;
			}
			
			if(sl2>=300){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}
		
		// Level 5 targets fishint2 25, saovangint 3 and comboint 30. All three checks use >=, so
		// reaching the exact target counts as met.
		if(idLevel==5){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.saovangint;
			sl3=PlayerControls.comboint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.7f, 1.5f, 1.4f);

			img2.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques4;
			
			img1.sprite=nv[3];
			img2.sprite=nv[13];

			txtnv12.text = "x25";
			txtnv22.text = "x3";
			txtnv32.text = "x30";
			
			txtnv13.text = sl1+"/25";
			txtnv23.text = sl2+"/3";
			txtnv33.text = sl3+"/30";
			
			if(sl1>=25){
				c1=1;
			}
			
			if(sl2>=3){
				c2=1;
			}
			if(sl3>=30){
				c3=1;
			}
			
			
		}
		
		// Level 6 reads ocint for row 3 against a target of 3, with img3 showing nv[11].
		if(idLevel==6){
			sl1=PlayerControls.fishint0;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.ocint;
			

			img1.enabled = true;

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			img3.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img1.sprite=nv[14];
			img2.sprite=nv[1];
			img3.sprite=nv[11];

			txtnv12.text = "x60";
			txtnv22.text = "x360";
			txtnv32.text = "x3";
			
			txtnv13.text = sl1+"/60";
			txtnv23.text = sl2+"/360";
			txtnv33.text = sl3+"/3";
			
			if(sl1>=60){
				c1=1;
			}
			
			if(sl2>=360){
				c2=1;
			}
			if(sl3>=3){
				c3=1;
			}
			
			
		}
		
		
		// Level 7 targets fishint3 15, comboint 40 and a 90-second limit, using img1 only.
		if(idLevel==7){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.thoigianint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(2.3f, 1.3f, 1.4f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques1;
			
			img1.sprite=nv[6];

			txtnv12.text = "x15";
			txtnv22.text = "x40";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/15";
			txtnv23.text = sl2+"/40";
			txtnv33.text = sl3+"s";
			
			if(sl1>=15){
				c1=1;
			}
			
			if(sl2>=40){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}
		
		// Level 8 reads khienint for row 3 against 3. For example, khienint = 2 shows '2/3' and
		// leaves c3 unchanged.
		if(idLevel==8){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.khienint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.4f, 1f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			img3.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img1.sprite=nv[5];
			img2.sprite=nv[1];
			img3.sprite=nv[9];

			txtnv12.text = "x8";
			txtnv22.text = "x400";
			txtnv32.text = "x3";
			
			txtnv13.text = sl1+"/8";
			txtnv23.text = sl2+"/400";
			txtnv33.text = sl3+"/3";
			
			if(sl1>=8){
				c1=1;
			}
			
			if(sl2>=400){
				c2=1;
			}
			if(sl3>=3){
				c3=1;
			}

			
		}
		
		// Level 9 needs a single camapint, so '1/1' sets c1. It also needs comboint 50 and a time
		// within 90 seconds.
		if(idLevel==9){
			sl1=PlayerControls.camapint;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.thoigianint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(2.3f, 1.5f, 1.4f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques1;
			
			img1.sprite=nv[7];
			
			txtnv12.text = "x1";
			txtnv22.text = "x50";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/1";
			txtnv23.text = sl2+"/50";
			txtnv33.text = sl3+"s";
			
			if(sl1>=1){
				c1=1;
			}
			
			if(sl2>=50){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}
		
		// Levels 10 and 11 share this branch and therefore have identical goals: fishint3 40,
		// vangint 450 and 90 seconds.
		if(idLevel==10 || idLevel==11){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.thoigianint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(2.3f, 1.5f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[6];
			img2.sprite=nv[1];

			txtnv12.text = "x40";
			txtnv22.text = "x450";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/40";
			txtnv23.text = sl2+"/450";
			txtnv33.text = sl3+"s";
			
			if(sl1>=40){
				c1=1;
			}
			
			if(sl2>=450){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}
		
		// Level 12 has the same labels and single icon as level 2, but uses nv[4] and a comboint
		// target of 60.
		if(idLevel==12){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.thoigianint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.7f, 1.3f, 1.4f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques1;
			
			img1.sprite=nv[4];

			txtnv12.text = "x10";
			txtnv22.text = "x60";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/10";
			txtnv23.text = sl2+"/60";
			txtnv33.text = sl3+"s";
			
			if(sl1>=10){
				c1=1;
			}
			
			if(sl2>=60){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
		}
		
		// Level 13 has no hunting row. Row 1 counts ocint to 3 under the ques3 label, followed by
		// vangint 600 and comboint 80.
		if(idLevel==13){
			sl1=PlayerControls.ocint;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.comboint;


			img1.enabled = true;


			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques3;
			txtnv21.text = ques3;
			txtnv31.text = ques4;
			
			img1.sprite=nv[11];
			img2.sprite=nv[1];

			txtnv12.text = "x3";
			txtnv22.text = "x600";
			txtnv32.text = "x80";
			
			txtnv13.text = sl1+"/3";
			txtnv23.text = sl2+"/600";
			txtnv33.text = sl3+"/80";
			
			if(sl1>=3){
				c1=1;
			}
			
			if(sl2>=600){
				c2=1;
			}
			if(sl3>=80){
				c3=1;
			}
			
			
		}

		// Level 14 reads ruaint for row 2 against a target of 3, with img2 scaled to 0.5.
		if(idLevel==14){
			sl1=PlayerControls.fishint0;
			sl2=PlayerControls.ruaint;
			sl3=PlayerControls.thoigianint;


			img1.enabled = true;

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.5f, 0.5f, 0.5f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[14];
			img2.sprite=nv[8];

			txtnv12.text = "x80";
			txtnv22.text = "x3";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/80";
			txtnv23.text = sl2+"/3";
			txtnv33.text = sl3+"s";
			
			if(sl1>=80){
				c1=1;
			}
			
			if(sl2>=3){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}
		
		// Level 15 repeats level 1's counters, sprites and scales with higher targets: 50, 400 and
		// 180 seconds.
		if(idLevel==15){
			sl1=PlayerControls.fishint1;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.thoigianint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.4f, 1.4f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[0];
			img2.sprite=nv[1];
			
			txtnv12.text = "x50";
			txtnv22.text = "x400";
			txtnv32.text = "180s";
			
			txtnv13.text = sl1+"/50";
			txtnv23.text = sl2+"/400";
			txtnv33.text = sl3+"s";
			
			if(sl1>=50){
				c1=1;
			}
			
			if(sl2>=400){
				c2=1;
			}
			if(sl3<=180){
				c3=1;
			}
			
			
		}

		// Level 16 targets fishint2 20, comboint 30 and 90 seconds.
		if(idLevel==16){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.thoigianint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.7f, 1.3f, 1.4f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques1;
			
			img1.sprite=nv[4];

			txtnv12.text = "x20";
			txtnv22.text = "x30";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/20";
			txtnv23.text = sl2+"/30";
			txtnv33.text = sl3+"s";
			
			if(sl1>=20){
				c1=1;
			}
			
			if(sl2>=30){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}

		// Level 17 reads the same counters as level 3, but uses nv[5] and targets 10, 3 and 600.
		if(idLevel==17){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.saovangint;
			sl3=PlayerControls.vangint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.5f, 1f, 1.4f);

			img2.enabled = true;

			img3.enabled = true;
			img3.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img1.sprite=nv[5];
			img2.sprite=nv[13];
			img3.sprite=nv[1];

			txtnv12.text = "x10";
			txtnv22.text = "x3";
			txtnv32.text = "x600";
			
			txtnv13.text = sl1+"/10";
			txtnv23.text = sl2+"/3";
			txtnv33.text = sl3+"/600";
			
			if(sl1>=10){
				c1=1;
			}
			
			if(sl2>=3){
				c2=1;
			}
			if(sl3>=600){
				c3=1;
			}
			
			
		}
		
		// Level 18 targets fishint1 40, vangint 800 and 90 seconds. A vangint of exactly 800 shows
		// '800/800' and sets c2.
		if(idLevel==18){
			sl1=PlayerControls.fishint1;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.thoigianint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.4f, 1.4f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[0];
			img2.sprite=nv[1];
			
			txtnv12.text = "x40";
			txtnv22.text = "x800";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/40";
			txtnv23.text = sl2+"/800";
			txtnv33.text = sl3+"s";
			
			if(sl1>=40){
				c1=1;
			}
			
			if(sl2>=800){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}
		
		// Level 19 reads saodoint for row 2 against a target of 3, shown with nv[12].
		if(idLevel==19){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.saodoint;
			sl3=PlayerControls.comboint;

			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.9f, 1.6f, 1.4f);

			img2.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques4;
			
			img1.sprite=nv[3];
			img2.sprite=nv[12];

			txtnv12.text = "x30";
			txtnv22.text = "x3";
			txtnv32.text = "x50";
			
			txtnv13.text = sl1+"/30";
			txtnv23.text = sl2+"/3";
			txtnv33.text = sl3+"/50";
			
			if(sl1>=30){
				c1=1;
			}
			
			if(sl2>=3){
				c2=1;
			}
			if(sl3>=50){
				c3=1;
			}
			
			
		}
		
		// Level 20 targets fishint1 50, vangint 1000 and saodoint 2, with all three icons shown.
		if(idLevel==20){
			sl1=PlayerControls.fishint1;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.saodoint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.4f, 1.4f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			img3.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img1.sprite=nv[0];
			img2.sprite=nv[1];
			img3.sprite=nv[12];
			
			txtnv12.text = "x50";
			txtnv22.text = "x1000";
			txtnv32.text = "x2";
			
			txtnv13.text = sl1+"/50";
			txtnv23.text = sl2+"/1000";
			txtnv33.text = sl3+"/2";
			
			if(sl1>=50){
				c1=1;
			}
			
			if(sl2>=1000){
				c2=1;
			}
			if(sl3>=2){
				c3=1;
			}
			
			
		}
		
		
		// Level 21 targets fishint2 20, comboint 60 and 90 seconds, using img1 only.
		if(idLevel==21){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.thoigianint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.8f, 1.6f, 1.4f);


			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques1;
			
			img1.sprite=nv[3];

			txtnv12.text = "x20";
			txtnv22.text = "x60";
			txtnv32.text = "90s";
			
			txtnv13.text = sl1+"/20";
			txtnv23.text = sl2+"/60";
			txtnv33.text = sl3+"s";
			
			if(sl1>=20){
				c1=1;
			}
			
			if(sl2>=60){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}
		
		// Level 22 reads the same counters as level 8, with targets 10, 1000 and a khienint of 2.
		if(idLevel==22){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.khienint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.5f, 1f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			img3.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img1.sprite=nv[5];
			img2.sprite=nv[1];
			img3.sprite=nv[9];

			txtnv12.text = "x10";
			txtnv22.text = "x1000";
			txtnv32.text = "x2";
			
			txtnv13.text = sl1+"/10";
			txtnv23.text = sl2+"/1000";
			txtnv33.text = sl3+"/2";
			
			if(sl1>=10){
				c1=1;
			}
			
			if(sl2>=1000){
				c2=1;
			}
			if(sl3>=2){
				c3=1;
			}
			
			
		}
		// Level 23 has the tightest time row at 60 seconds, alongside one camapint and comboint
		// 60.
		if(idLevel==23){
			sl1=PlayerControls.camapint;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.thoigianint;
			

			img1.enabled = true;
			img1.transform.localScale= new Vector3(2.3f, 1.5f, 1.4f);


			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques1;
			
			img1.sprite=nv[7];
			
			txtnv12.text = "x1";
			txtnv22.text = "x60";
			txtnv32.text = "60s";
			
			txtnv13.text = sl1+"/1";
			txtnv23.text = sl2+"/60";
			txtnv33.text = sl3+"s";
			
			if(sl1>=1){
				c1=1;
			}
			
			if(sl2>=60){
				c2=1;
			}
			if(sl3<=60){
				c3=1;
			}
			
			
		}
		
		// Level 24 targets fishint2 40, vangint 1200 and 120 seconds.
		if(idLevel==24){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.thoigianint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.7f, 1.2f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);
			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[4];
			img2.sprite=nv[1];

			txtnv12.text = "x40";
			txtnv22.text = "x1200";
			txtnv32.text = "120s";
			
			txtnv13.text = sl1+"/40";
			txtnv23.text = sl2+"/1200";
			txtnv33.text = sl3+"s";
			
			if(sl1>=40){
				c1=1;
			}
			
			if(sl2>=1200){
				c2=1;
			}
			if(sl3<=120){
				c3=1;
			}
			
			
		}

		// Level 25 shows img1 and img3 but leaves img2 hidden, so row 2, the comboint goal of 60,
		// has no icon.
		if(idLevel==25){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.saodoint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(2.3f, 1.5f, 1.4f);

			img3.enabled = true;
			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques3;
			
			img1.sprite=nv[6];
			img3.sprite=nv[12];

			txtnv12.text = "x10";
			txtnv22.text = "x60";
			txtnv32.text = "x2";
			
			txtnv13.text = sl1+"/10";
			txtnv23.text = sl2+"/60";
			txtnv33.text = sl3+"/2";
			
			if(sl1>=10){
				c1=1;
			}
			
			if(sl2>=60){
				c2=1;
			}
			if(sl3>=2){
				c3=1;
			}
			
			
		}
		
		// Level 26 targets saovangint 2, vangint 1400 and comboint 80.
		if(idLevel==26){
			sl1=PlayerControls.saovangint;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.comboint;
			
			img1.enabled = true;

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);


			
			txtnv11.text = ques3;
			txtnv21.text = ques3;
			txtnv31.text = ques4;
			
			img1.sprite=nv[13];
			img2.sprite=nv[1];

			txtnv12.text = "x2";
			txtnv22.text = "x1400";
			txtnv32.text = "x80";
			
			txtnv13.text = sl1+"/2";
			txtnv23.text = sl2+"/1400";
			txtnv33.text = sl3+"/80";
			
			if(sl1>=2){
				c1=1;
			}
			
			if(sl2>=1400){
				c2=1;
			}
			if(sl3>=80){
				c3=1;
			}
			
			
		}
		
		// Level 27 takes row 2 from UIControls.nint under the ques5 label and needs a value of 2.
		if(idLevel==27){
			sl1=PlayerControls.fishint1;
			sl2=UIControls.nint;
			sl3=PlayerControls.thoigianint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.4f, 1.4f, 1.4f);

			img2.enabled = true;
			
			txtnv11.text = ques2;
			txtnv21.text = ques5;
			txtnv31.text = ques1;
			
			img1.sprite=nv[0];
			img2.sprite=nv[15];

			txtnv12.text = "x90";
			txtnv22.text = "x2";
			txtnv32.text = "90";
			
			txtnv13.text = sl1+"/90";
			txtnv23.text = sl2+"/2";
			txtnv33.text = sl3+"s";
			
			if(sl1>=90){
				c1=1;
			}
			
			if(sl2>=2){
				c2=1;
			}
			if(sl3<=90){
				c3=1;
			}
			
			
		}
		
		// Level 28 has three hunting rows, fishint1, fishint2 and fishint3, against 30, 20 and 10,
		// each with its own icon and scale.
		if(idLevel==28){
			sl1=PlayerControls.fishint1;
			sl2=PlayerControls.fishint2;
			sl3=PlayerControls.fishint3;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.4f, 1.4f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.4f, 0.3f, 1.4f);

			img3.enabled = true;
			img3.transform.localScale= new Vector3(0.7f, 0.3f, 1.4f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques2;
			txtnv31.text = ques2;
			
			img1.sprite=nv[0];
			img2.sprite=nv[4];
			img3.sprite=nv[6];

			txtnv12.text = "x30";
			txtnv22.text = "x20";
			txtnv32.text = "x10";
			
			txtnv13.text = sl1+"/30";
			txtnv23.text = sl2+"/20";
			txtnv33.text = sl3+"/10";
			
			if(sl1>=30){
				c1=1;
			}
			
			if(sl2>=20){
				c2=1;
			}
			if(sl3>=10){
				c3=1;
			}

			
		}
		
		// Level 29 targets saovangint 3, saodoint 2 and a 150-second limit in row 3.
		if(idLevel==29){
			sl1=PlayerControls.saovangint;
			sl2=PlayerControls.saodoint;
			sl3=PlayerControls.thoigianint;


			img1.enabled = true;

			img2.enabled = true;

			
			txtnv11.text = ques3;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[13];
			img2.sprite=nv[12];

			txtnv12.text = "x3";
			txtnv22.text = "x2";
			txtnv32.text = "150s";
			
			txtnv13.text = sl1+"/3";
			txtnv23.text = sl2+"/2";
			txtnv33.text = sl3+"s";
			
			if(sl1>=3){
				c1=1;
			}
			
			if(sl2>=2){
				c2=1;
			}
			if(sl3<=150){
				c3=1;
			}
			
			
		}
		
		// Level 30 targets fishint0 50, vangint 1500 and saodoint 3.
		if(idLevel==30){
			sl1=PlayerControls.fishint0;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.saodoint;


			img1.enabled = true;

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			img3.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img1.sprite=nv[14];
			img2.sprite=nv[1];
			img3.sprite=nv[12];

			txtnv12.text = "x50";
			txtnv22.text = "x1500";
			txtnv32.text = "x3";
			
			txtnv13.text = sl1+"/50";
			txtnv23.text = sl2+"/1500";
			txtnv33.text = sl3+"/3";
			
			if(sl1>=50){
				c1=1;
			}
			
			if(sl2>=1500){
				c2=1;
			}
			if(sl3>=3){
				c3=1;
			}
			
			
		}

		// Level 31 reads two UIControls counters, nint and cint, plus khienint, and each needs
		// only 1, so any value of 1 or more meets its row.
		if(idLevel==31){
			sl1=UIControls.nint;
			sl2=PlayerControls.khienint;
			sl3=UIControls.cint;


			img1.enabled = true;

			img2.enabled = true;

			img3.enabled = true;

			
			txtnv11.text = ques5;
			txtnv21.text = ques3;
			txtnv31.text = ques5;
			
			img1.sprite=nv[15];
			img2.sprite=nv[9];
			img3.sprite=nv[16];

			txtnv12.text = "x1";
			txtnv22.text = "x1";
			txtnv32.text = "x1";
			
			txtnv13.text = sl1+"/1";
			txtnv23.text = sl2+"/1";
			txtnv33.text = sl3+"/1";
			
			if(sl1>=1){
				c1=1;
			}
			
			if(sl2>=1){
				c2=1;
			}
			if(sl3>=1){
				c3=1;
			}
			
			
		}
		
		// Level 32 needs ocint, saodoint and camapint each at 2, and img3 gets its own scale.
		if(idLevel==32){
			sl1=PlayerControls.ocint;
			sl2=PlayerControls.saodoint;
			sl3=PlayerControls.camapint;


			img1.enabled = true;

			img2.enabled = true;

			img3.enabled = true;
			img3.transform.localScale= new Vector3(0.7f, 0.35f, 1.4f);
			
			txtnv11.text = ques3;
			txtnv21.text = ques3;
			txtnv31.text = ques2;
			
			img1.sprite=nv[11];
			img2.sprite=nv[12];
			img3.sprite=nv[7];

			txtnv12.text = "x2";
			txtnv22.text = "x2";
			txtnv32.text = "x2";
			
			txtnv13.text = sl1+"/2";
			txtnv23.text = sl2+"/2";
			txtnv33.text = sl3+"/2";
			
			if(sl1>=2){
				c1=1;
			}
			
			if(sl2>=2){
				c2=1;
			}
			if(sl3>=2){
				c3=1;
			}
			
			
		}
		
		// Level 33 moves the time goal to row 2 and shows only img3, so rows 1 and 2 have no icon.
		if(idLevel==33){
			sl1=PlayerControls.comboint;
			sl2=PlayerControls.thoigianint;
			sl3=PlayerControls.saodoint;

			img3.enabled = true;
			
			txtnv11.text = ques4;
			txtnv21.text = ques1;
			txtnv31.text = ques3;
			
			img3.sprite=nv[12];

			txtnv12.text = "x90";
			txtnv22.text = "150s";
			txtnv32.text = "x3";
			
			txtnv13.text = sl1+"/90";
			txtnv23.text = sl2+"s";
			txtnv33.text = sl3+"/3";
			
			if(sl1>=90){
				c1=1;
			}
			
			if(sl2<=150){
				c2=1;
			}
			if(sl3>=3){
				c3=1;
			}
			
			
		}
		
		// Level 34 reads UIControls.allitem under ques6 in row 1 with no icon, then needs vangint
		// 1800 and one camapint.
		if(idLevel==34){
			sl1=UIControls.allitem;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.camapint;


			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			img3.enabled = true;
			img3.transform.localScale= new Vector3(0.7f, 0.35f, 1.4f);
			
			txtnv11.text = ques6;
			txtnv21.text = ques3;
			txtnv31.text = ques2;
			
			img2.sprite=nv[1];
			img3.sprite=nv[7];

			txtnv12.text = "x1";
			txtnv22.text = "x1800";
			txtnv32.text = "x1";
			
			txtnv13.text = sl1+"/1";
			txtnv23.text = sl2+"/1800";
			txtnv33.text = sl3+"/1";
			
			if(sl1>=1){
				c1=1;
			}
			
			if(sl2>=1800){
				c2=1;
			}
			if(sl3>=1){
				c3=1;
			}
			
			
		}
		
		
		// Level 35 targets fishint2 90, ruaint 3 and comboint 90.
		if(idLevel==35){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.ruaint;
			sl3=PlayerControls.comboint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.8f, 1.6f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.4f, 0.4f, 1.4f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques4;
			
			img1.sprite=nv[3];
			img2.sprite=nv[8];

			txtnv12.text = "x90";
			txtnv22.text = "x3";
			txtnv32.text = "x90";
			
			txtnv13.text = sl1+"/90";
			txtnv23.text = sl2+"/3";
			txtnv33.text = sl3+"/90";
			
			if(sl1>=90){
				c1=1;
			}
			
			if(sl2>=3){
				c2=1;
			}
			if(sl3>=90){
				c3=1;
			}

			
		}
		
		// Level 36 reads the same counters and sprites as level 13, with targets 3, 2000 and 100.
		if(idLevel==36){
			sl1=PlayerControls.ocint;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.comboint;


			img1.enabled = true;

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques3;
			txtnv21.text = ques3;
			txtnv31.text = ques4;
			
			img1.sprite=nv[11];
			img2.sprite=nv[1];

			txtnv12.text = "x3";
			txtnv22.text = "x2000";
			txtnv32.text = "x100";
			
			txtnv13.text = sl1+"/3";
			txtnv23.text = sl2+"/2000";
			txtnv33.text = sl3+"/100";
			
			if(sl1>=3){
				c1=1;
			}
			
			if(sl2>=2000){
				c2=1;
			}
			if(sl3>=100){
				c3=1;
			}
			
			
		}
		
		// Level 37 puts the 90-second limit in row 2, so c2 is the time flag here and row 2 has no
		// icon.
		if(idLevel==37){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.thoigianint;
			sl3=PlayerControls.saovangint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.7f, 1f, 1.4f);

			img3.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques1;
			txtnv31.text = ques3;
			
			img1.sprite=nv[5];
			img3.sprite=nv[13];

			txtnv12.text = "x10";
			txtnv22.text = "90s";
			txtnv32.text = "x3";
			
			txtnv13.text = sl1+"/10";
			txtnv23.text = sl2+"s";
			txtnv33.text = sl3+"/3";
			
			if(sl1>=10){
				c1=1;
			}
			
			if(sl2<=90){
				c2=1;
			}
			if(sl3>=3){
				c3=1;
			}
			
			
		}
		
		// Level 38 targets fishint2 30, vangint 2500 and 120 seconds.
		if(idLevel==38){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.thoigianint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.7f, 1.3f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[4];
			img2.sprite=nv[1];

			txtnv12.text = "x30";
			txtnv22.text = "x2500";
			txtnv32.text = "120s";
			
			txtnv13.text = sl1+"/30";
			txtnv23.text = sl2+"/2500";
			txtnv33.text = sl3+"s";
			
			if(sl1>=30){
				c1=1;
			}
			
			if(sl2>=2500){
				c2=1;
			}
			if(sl3<=120){
				c3=1;
			}
			
			
		}
		
		// Level 39 needs two camapint, comboint 100 and saodoint 3, and img2 stays hidden.
		if(idLevel==39){
			sl1=PlayerControls.camapint;
			sl2=PlayerControls.comboint;
			sl3=PlayerControls.saodoint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(2.3f, 1.5f, 1.4f);

			img3.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques4;
			txtnv31.text = ques3;
			
			img1.sprite=nv[7];
			img3.sprite=nv[12];

			txtnv12.text = "x2";
			txtnv22.text = "x100";
			txtnv32.text = "x3";
			
			txtnv13.text = sl1+"/2";
			txtnv23.text = sl2+"/100";
			txtnv33.text = sl3+"/3";
			
			if(sl1>=2){
				c1=1;
			}
			
			if(sl2>=100){
				c2=1;
			}
			if(sl3>=3){
				c3=1;
			}
			
		
			
		}
		
		// Level 40 reads the same counters as level 8, with fishint3 20, vangint 3000 and khienint
		// 3.
		if(idLevel==40){
			sl1=PlayerControls.fishint3;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.khienint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(2.3f, 1.3f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			img3.enabled = true;

			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img1.sprite=nv[6];
			img2.sprite=nv[1];
			img3.sprite=nv[9];

			txtnv12.text = "x20";
			txtnv22.text = "x3000";
			txtnv32.text = "x3";
			
			txtnv13.text = sl1+"/20";
			txtnv23.text = sl2+"/3000";
			txtnv33.text = sl3+"/3";
			
			if(sl1>=20){
				c1=1;
			}
			
			if(sl2>=3000){
				c2=1;
			}
			if(sl3>=3){
				c3=1;
			}
			
		
			
		}
		
		// Level 41 shows no icon in row 1 and needs comboint 100, saodoint 1 and saovangint 2.
		if(idLevel==41){
			sl1=PlayerControls.comboint;
			sl2=PlayerControls.saodoint;
			sl3=PlayerControls.saovangint;

			img2.enabled = true;

			img3.enabled = true;

			
			txtnv11.text = ques4;
			txtnv21.text = ques3;
			txtnv31.text = ques3;
			
			img2.sprite=nv[12];
			img3.sprite=nv[13];

			txtnv12.text = "x100";
			txtnv22.text = "x1";
			txtnv32.text = "x2";
			
			txtnv13.text = sl1+"/100";
			txtnv23.text = sl2+"/1";
			txtnv33.text = sl3+"/2";
			
			if(sl1>=100){
				c1=1;
			}
			
			if(sl2>=1){
				c2=1;
			}
			if(sl3>=2){
				c3=1;
			}
			
		}
		
		// Level 42 puts the hunting row last: ocint 3, vangint 4000 and fishint0 80, with img2 and
		// img3 both scaled to 0.2.
		if(idLevel==42){
			sl1=PlayerControls.ocint;
			sl2=PlayerControls.vangint;
			sl3=PlayerControls.fishint0;


			img1.enabled = true;

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);

			img3.enabled = true;
			img3.transform.localScale= new Vector3(0.2f, 0.2f, 0.2f);
			
			txtnv11.text = ques3;
			txtnv21.text = ques3;
			txtnv31.text = ques2;
			
			img1.sprite=nv[11];
			img2.sprite=nv[1];
			img3.sprite=nv[14];

			txtnv12.text = "x3";
			txtnv22.text = "x4000";
			txtnv32.text = "x80";
			
			txtnv13.text = sl1+"/3";
			txtnv23.text = sl2+"/4000";
			txtnv33.text = sl3+"/80";
			
			if(sl1>=3){
				c1=1;
			}
			
			if(sl2>=4000){
				c2=1;
			}
			if(sl3>=80){
				c3=1;
			}
			
			
		}
		
		// Level 43 targets fishint2 30, saodoint 3 and 120 seconds.
		if(idLevel==43){
			sl1=PlayerControls.fishint2;
			sl2=PlayerControls.saodoint;
			sl3=PlayerControls.thoigianint;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.7f, 1.2f, 1.4f);

			img2.enabled = true;
			
			
			txtnv11.text = ques2;
			txtnv21.text = ques3;
			txtnv31.text = ques1;
			
			img1.sprite=nv[4];
			img2.sprite=nv[12];

			txtnv12.text = "x30";
			txtnv22.text = "x3";
			txtnv32.text = "120s";
			
			txtnv13.text = sl1+"/30";
			txtnv23.text = sl2+"/3";
			txtnv33.text = sl3+"s";
			
			if(sl1>=30){
				c1=1;
			}
			
			if(sl2>=3){
				c2=1;
			}
			if(sl3<=120){
				c3=1;
			}
			
		}
		
		// Level 44 repeats level 28's three-row hunting layout with targets 40, 30 and 10, and
		// shows nv[5] in img3.
		if(idLevel==44){
			sl1=PlayerControls.fishint1;
			sl2=PlayerControls.fishint2;
			sl3=PlayerControls.fishint3;


			img1.enabled = true;
			img1.transform.localScale= new Vector3(1.4f, 1.4f, 1.4f);

			img2.enabled = true;
			img2.transform.localScale= new Vector3(0.4f, 0.25f, 1.4f);

			img3.enabled = true;
			img3.transform.localScale= new Vector3(0.45f, 0.25f, 1.4f);

			
			txtnv11.text = ques2;
			txtnv21.text = ques2;
			txtnv31.text = ques2;
			
			img1.sprite=nv[0];
			img2.sprite=nv[4];
			img3.sprite=nv[5];

			txtnv12.text = "x40";
			txtnv22.text = "x30";
			txtnv32.text = "x10";
			
			txtnv13.text = sl1+"/40";
			txtnv23.text = sl2+"/30";
			txtnv33.text = sl3+"/10";
			
			if(sl1>=40){
				c1=1;
			}
			
			if(sl2>=30){
				c2=1;
			}
			if(sl3>=10){
				c3=1;
			}

			
		}
		
		// Level 45 is the highest level with a branch and needs saovangint 3, saodoint 2 and
		// camapint 1. A higher idLevel that still has a history entry matches no branch and leaves
		// the rows blank.
		if(idLevel==45){
			sl1=PlayerControls.saovangint;
			sl2=PlayerControls.saodoint;
			sl3=PlayerControls.camapint;


			img1.enabled = true;

			img2.enabled = true;

			img3.enabled = true;
			img3.transform.localScale= new Vector3(0.7f, 0.3f, 1.4f);
			
			txtnv11.text = ques3;
			txtnv21.text = ques3;
			txtnv31.text = ques2;
			
			img1.sprite=nv[13];
			img2.sprite=nv[12];
			img3.sprite=nv[7];

			txtnv12.text = "x3";
			txtnv22.text = "x2";
			txtnv32.text = "x1";
			
			txtnv13.text = sl1+"/3";
			txtnv23.text = sl2+"/2";
			txtnv33.text = sl3+"/1";
			
			if(sl1>=3){
				c1=1;
			}
			
			if(sl2>=2){
				c2=1;
			}
			if(sl3>=1){
				c3=1;
			}
			
			
		}
		
	}
}
