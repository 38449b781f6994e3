/*
 * Runs the level-select screen. It sets the music volume from the saved value (default 0.5) and
 * moves lv2 or lv3 to lv1's position based on StartControls.intmap. It then unlocks the buttons of
 * levels FileManager reports as complete. Clicking a completed level saves its number and loads
 * "InGame".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class LevelManager : MonoBehaviour {

	public GameObject loadingObject;
	private AsyncOperation asyncTask;
	public GameObject[] allButton;
	private float width=1280f,height=800f;
	public GameObject lv1,lv2,lv3;
	public Sprite saovang;
	public AudioSource music;


	void Awake() {
		// Forces a 1.6 aspect ratio before any Start runs.
		Camera.main.aspect = width / height;
	}

	
	// Use this for initialization
	void Start () {
		music.volume=PlayerPrefs.GetFloat("music",0.5f);
		if (StartControls.intmap==2){
			lv2.transform.position=lv1.transform.position;
		}
		
		if (StartControls.intmap==3){
			lv3.transform.position=lv1.transform.position;
		}
		OpenLock ();
	}

	// Update is called once per frame
	void Update () {
		
	}

	void OpenLock(){
		List<LevelComplete> levelCompletes = FileManager.GetAllLevelComplete ();
		// Records and allButton are matched by index, so allButton needs at least as many entries
		// as there are records.
		for (int i = 0; i < levelCompletes.Count; i++) {
			LevelComplete levelComplete = levelCompletes [i];
			if(levelComplete.isLevelComplete==true) {
				Image[] imageChilds = allButton [i].GetComponentsInChildren<Image> ();
				Text maplevel = allButton [i].GetComponentInChildren <Text> ();
				maplevel.enabled=true;
				// The last four Images under a button are used by position: the last three are
				// shown and the fourth from the end is hidden.
				imageChilds [imageChilds.Length - 1].enabled = true;
				imageChilds [imageChilds.Length - 2].enabled = true;
				imageChilds [imageChilds.Length - 3].enabled = true;
				imageChilds [imageChilds.Length - 4].enabled = false;
				// A sum of 1 sets the last image to saovang, 2 sets the last and third from last,
				// and 3 sets all three; any other sum changes no sprite.
				int n= levelCompletes[i].idnv1+levelCompletes[i].idnv2+levelCompletes[i].idnv3;
				if(n==1){
					imageChilds [imageChilds.Length - 1].sprite=saovang;
				}
				if(n==2){
					imageChilds [imageChilds.Length - 1].sprite=saovang;
					imageChilds [imageChilds.Length - 3].sprite=saovang;
				}
				if(n==3){
					imageChilds [imageChilds.Length - 1].sprite=saovang;
					imageChilds [imageChilds.Length - 2].sprite=saovang;
					imageChilds [imageChilds.Length - 3].sprite=saovang;
				}
			}
		}
	}

	private IEnumerator Loading(string sceneName)
	{
		asyncTask = Application.LoadLevelAsync(sceneName);
		while(!asyncTask.isDone)
		{
			loadingObject.SetActive(true);
			yield return null;
		}
	}

	public void OnLevelCLick(int level) {
		
		List<LevelComplete> levelCompletes = FileManager.GetAllLevelComplete ();
		// level is 1-based, so level 1 reads the first record.
		LevelComplete levelComplete = levelCompletes [level-1];
		if (levelComplete.isLevelComplete==true){
			PlayerPrefs.SetInt (FileManager.KEY_CURRENT_LEVEL,level);
			PlayerPrefs.Save ();
			
			StartCoroutine(Loading("InGame"));
		}
	}

	public static void OnLevelCLick1(int level) {
		List<LevelComplete> levelCompletes = FileManager.GetAllLevelComplete ();
		LevelComplete levelComplete = levelCompletes [level-1];
		if (levelComplete.isLevelComplete==true){
			PlayerPrefs.SetInt (FileManager.KEY_CURRENT_LEVEL,level);
			PlayerPrefs.Save ();
			Application.LoadLevel("InGame");
		}
	}

	public void onClickBack() {
		Application.LoadLevel("StartGame");
	}
}
