/*
 * Runs the main menu scene: check hides or shows the menu through its Animator, the buttons open
 * settings, exit or map select after short delays, and Update redraws every icon, panel and
 * carousel position from the fields each frame. Settings changes (control scheme k1–k4, music and
 * sound sliders) reach PlayerPrefs only through ok(). Maps 2 and 3 are bought with saved gold, and
 * choosing an unlocked map sets the static intmap and loads MapsLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class StartControls : MonoBehaviour {
    public GameObject Menu,panelSetting,Controls,Sound,Help;
    public GameObject spwan;
    public Button conl;
    public Sprite conl1,conl2;
    public Image Roll;
    public Sprite roll1,roll2;
    public Image Roll1;
    public Sprite roll11,roll12;
    public Image Glide;
    public Sprite glide1,glide2;
    public Image Inclined;
    public Sprite inclined1,inclined2;
    public Slider valueslider;
    public AudioSource volume;
    public Slider soundvalue;
    /// <summary>
    /// When true, Update plays the UnMenu animation every frame, and when false it plays Menu; the
    /// button handlers set it, and ok() and NO() clear it.
    /// </summary>
    public bool check;
    /// <summary>
    /// Static, so bongnuoc reads it too and destroys itself once it is true; Start resets it
    /// because statics keep their value across scene loads.
    /// </summary>
    public static bool checkPlay;
    /// <summary>
    /// One-hot control-scheme flags: control1–control4 each set exactly one to 1, Start loads them
    /// with k4 defaulting to 1, and Update picks each icon's sprite from them.
    /// </summary>
    private int k1,k2,k3,k4;
    private float width = 1280; // your game resolution
    private float height = 800; // your game resolution
    public GameObject eff;
	private float z;
    /// <summary>
    /// Carousel index for the map-select strip, kept in 0..2 by clickBack and clickNext; Update
    /// maps 0, 1 and 2 to x positions 0, -13.7 and -27.7.
    /// </summary>
    public int demb;
    /// <summary>
    /// 1 marks a map as unlocked; map1 defaults to 1, while maps 2 and 3 stay 0 until they are
    /// bought in Map2 or Map3.
    /// </summary>
    public int map1,map2,map3;
    public Button map11,map22,map33;
    public Sprite mokhoa;
    public GameObject selectmap;
    public int gold;
    public Text txtgold;
    public GameObject bac,nex;
    public GameObject bgselect;
    /// <summary>
    /// Static, so it outlives the scene load; it holds 1, 2 or 3 for the map chosen before
    /// MapsLevel loads.
    /// </summary>
    public static int intmap;
    public GameObject imgselect;
    public GameObject conis;
    public GameObject Exit;
   
    void Awake()
    {
        // Fixes the camera aspect at 1280 / 800 = 1.6 whatever the screen's own shape.
        Camera.main.aspect = width / height;
    }
    public void clickBack(){
        // Moves the carousel toward map 3 and is capped at 2, so presses past the last map are
        // ignored.
        if (demb < 2)
        {
            demb++;
           
        }

    }
    
    public void clickNext()
    {
        
        // Decrements first and then clamps, so a press at 0 leaves demb at 0.
        demb--;
        
        if (demb <= 0)
        {
            demb = 0;

        }
    }
    IEnumerator menu()
	{
		yield return new WaitForSeconds(1f);
		Menu.SetActive(true);
	}
    // Use this for initialization
    void Start() {
        // Time.timeScale is global and survives scene loads; resetting it lets the WaitForSeconds
        // delays here run at normal speed.
        Time.timeScale = 1;
        // Music is stored at half the slider value, so the default 0.5 shows as 1.0 on the slider,
        // and ok() halves it again when saving.
        valueslider.value = PlayerPrefs.GetFloat("music",0.5f)*2;
        soundvalue.value = PlayerPrefs.GetFloat("sound", 1f);
        StartCoroutine(menu());

        gold = PlayerPrefs.GetInt("gold");
        k1 = PlayerPrefs.GetInt("k1");
        k2 = PlayerPrefs.GetInt("k2");
        k3 = PlayerPrefs.GetInt("k3");
        k4 = PlayerPrefs.GetInt("k4",1);
        map1 = PlayerPrefs.GetInt("map1",1);
        map2 = PlayerPrefs.GetInt("map2");
        map3 = PlayerPrefs.GetInt("map3");
        checkPlay = false;
        spwan.SetActive(true);
        selectmap.SetActive(false);
        eff.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // The two tests are complementary, so exactly one of the two animations is replayed every
        // frame.
        if (check)
        {
            
            Menu.GetComponent<Animator>().Play("UnMenu");
        }if(!check)
        {
            
            Menu.GetComponent<Animator>().Play("Menu");
        }
        // A value of 1 shows the first sprite and 0 shows the second; any other value leaves the
        // icon unchanged.
        if(k1==1)
        {
            Roll.GetComponent<Image>().sprite = roll1;
        }
        if (k2==1)
        {
            Roll1.GetComponent<Image>().sprite = roll11;
        }
        if (k3==1)
        {
            Inclined.GetComponent<Image>().sprite = inclined1;
        }
        if (k4==1)
        {
            Glide.GetComponent<Image>().sprite = glide1;
        }
        if (k1==0)
        {
            Roll.GetComponent<Image>().sprite = roll2;
        }
        if (k2==0)
        {
            Roll1.GetComponent<Image>().sprite = roll12;
        }
        if (k3==0)
        {
            Inclined.GetComponent<Image>().sprite = inclined2;
        }
        if (k4==0)
        {
            Glide.GetComponent<Image>().sprite = glide2;
        }
        // The live volume follows the slider at once; only the saved value waits for ok().
        volume.volume = valueslider.value;
        txtgold.text =string.Empty+gold;
        // This test runs before the map-select block below, so an Escape that closes map select
        // clears checkPlay too late to also start the exit in the same frame.
        if (checkPlay==false)
        {
            if(Input.GetKeyDown(KeyCode.Escape))
            {
            check = true;
            StartCoroutine(exit());
            }
        }
        // While map select is open, these objects are forced active every frame; Escape reverses
        // the whole set and brings the menu back.
        if (checkPlay)
        {
            spwan.SetActive(false);
            bgselect.SetActive(true);
            selectmap.SetActive(true);
            bac.SetActive(true);
            nex.SetActive(true);
            conis.SetActive(true);
            imgselect.SetActive(true);
            Menu.SetActive(false);
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                checkPlay = false;
                check = false;
                spwan.SetActive(true);
                eff.SetActive(false);
                bgselect.SetActive(false);
                selectmap.SetActive(false);
                bac.SetActive(false);
                nex.SetActive(false);
                conis.SetActive(false);
                imgselect.SetActive(false);
                Menu.SetActive(true);
            }
        }
        // For an unlocked map, this hides the last Image in the button's hierarchy; for maps 2 and
        // 3 it also swaps the third-from-last Image to mokhoa, so those buttons need at least
        // three Images.
        if(map1==1)
        {
            Image[] t = map11.GetComponentsInChildren<Image>();
            t[t.Length -1].enabled = false;
        }
        if (map2 == 1)
        {
            Image[] t = map22.GetComponentsInChildren<Image>();
            t[t.Length - 1].enabled = false;
            t[t.Length - 3].sprite = mokhoa;
        }
        if(map3==1)
        {
            Image[] t = map33.GetComponentsInChildren<Image>();
            t[t.Length - 1].enabled = false;
            t[t.Length - 3].sprite = mokhoa;
        }
        // eff marks the centred map only when it is playable: always for map 1, and for maps 2 and
        // 3 only once they are unlocked.
        if(demb==0&&checkPlay==true)
        {
            eff.SetActive(true);
        }
        if(demb==1&&checkPlay==true)
        {
            if (map2 == 0)
            {
                eff.SetActive(false);
            }
            if (map2 == 1)
            {
                eff.SetActive(true);
            }
        }
        if(demb==2&&checkPlay==true)
        {
            
            if (map3 == 0)
            {
                eff.SetActive(false);
               
            }
            if (map3 == 1)
            {
                eff.SetActive(true);
            }
        }
        // A new MoveTo toward the slot for demb is issued every frame, and any demb of 2 or more
        // goes to -27.7.
        if (demb == 0)
        {
            iTween.MoveTo(selectmap.gameObject, iTween.Hash("position", new Vector3(0f, 0, 0), "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
        }
        if (demb == 1)
        {
            iTween.MoveTo(selectmap.gameObject, iTween.Hash("position", new Vector3(-13.7f, 0, 0), "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
        }
        if (demb>= 2)
        {
            iTween.MoveTo(selectmap.gameObject, iTween.Hash("position", new Vector3(-27.7f, 0, 0), "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
        }
        // z falls by 30 degrees per second without wrapping, which turns eff clockwise; after 3 s
        // it is -90.
        z -= Time.deltaTime * 30f;
        eff.transform.rotation = Quaternion.Euler(0f, 0f, z);
    }

    /// <summary>
    /// checkPlay turns true 1.8 s after clickPlay, so the UnMenu animation started through check
    /// plays before map select appears.
    /// </summary>
    IEnumerator play()
    {
        yield return new WaitForSeconds(1.8f);
        checkPlay = true;
        eff.SetActive(true);
		
    }
	public void clickPlay()
	{
		check=true;
		StartCoroutine(play());
	}
	IEnumerator setting()
	{
		yield return new WaitForSeconds(1.7f);
		panelSetting.SetActive(true);
	}
	/// <summary>
	/// The Controls tab appears at once, while the settings panel itself waits 1.7 s.
	/// </summary>
	public void clickSetting()
	{
		check = true;
		StartCoroutine(setting());
        Controls.SetActive(true);
        conl.GetComponent<Image>().sprite = conl1;
	}
	public void clickExit()
	{
		check=true;
		StartCoroutine(exit());


    }
    /// <summary>
    /// After 1.7 s, either MyAdvertisement.ExitGame runs when isAd() is true, or the Exit panel
    /// opens for YES or NO.
    /// </summary>
    IEnumerator exit()
    {
        yield return new WaitForSeconds(1.7f);
        if (MyAdvertisement.isAd()) {
            
                MyAdvertisement.ExitGame();
            }
        else
        {
            Exit.SetActive(true);
        }
        
    }
    public void YES()
    {
        Application.Quit();  
    }
    public void NO()
    {
        Exit.SetActive(false);
        check = false;
    }
    public void control1()
    {
        // These selections change only the icons; they are saved when ok() runs.
        k1 = 1;
        k2 = 0;
        k3 = 0;
        k4 = 0;
    }
    public void control2()
    {
        k1 = 0;
        k2 = 1;
        k3 = 0;
        k4 = 0;
    }
    public void control3()
    {
        k1 = 0;
        k2 = 0;
        k3 = 1;
        k4 = 0;
    }
    public void control4()
    {
        k1 = 0;
        k2 = 0;
        k3 = 0;
        k4 = 1;
    }
	public void ok()
	{
		check=false;
        // For example, a slider at 1.6 is saved as 0.8, and Start reads it back as 1.6.
        PlayerPrefs.SetFloat("music",valueslider.value/2);
        PlayerPrefs.SetFloat("sound", soundvalue.value);
        PlayerPrefs.SetInt("k1",k1);
        PlayerPrefs.SetInt("k2", k2);
        PlayerPrefs.SetInt("k3", k3);
        PlayerPrefs.SetInt("k4", k4);
        PlayerPrefs.Save();
        panelSetting.SetActive(false);
        Controls.SetActive(false);
        Sound.SetActive(false);
        Help.SetActive(false);
    }
    public void Control(bool check)
    {
        conl.GetComponent<Image>().sprite = conl1;
        Controls.SetActive(true);
        Sound.SetActive(false);
        Help.SetActive(false);
    }
    public void Sounds(bool check)
    {
        conl.GetComponent<Image>().sprite = conl2;
        Controls.SetActive(false);
        Sound.SetActive(true);
        Help.SetActive(false);
    }
    public void Helps(bool check)
    {
        conl.GetComponent<Image>().sprite = conl2;
        Controls.SetActive(false);
        Sound.SetActive(false);
        Help.SetActive(true);
    }
    public void Map11()
    {
        print("xxx");
    }
    public void Map1()
    {
        // Map 1 needs no purchase and loads at once, without the 0.5 s delay that maps 2 and 3
        // use.
        if (map1 == 1)
        {
            Application.LoadLevel("MapsLevel");
            intmap = 1;
        }
    }
    public void Map2()
    {
        // Buying costs 10000 gold and saves both values together; 12500 gold, for example, becomes
        // 2500. With too little gold a locked map does nothing, and an owned map is never charged
        // again.
        if (gold >= 10000&&map2==0)
        {
            gold = gold - 10000;
            map2 = 1;
            PlayerPrefs.SetInt("map2", map2);
            PlayerPrefs.SetInt("gold", gold);
            PlayerPrefs.Save();
        }
        // This runs in the same call as a successful purchase, so one press both buys and loads.
        if (map2 == 1)
        {
            intmap = 2;
            StartCoroutine(loadmaps());
        }
    }
    public void Map3()
    {
        // Same flow as Map2 at 20000 gold, so 25000 leaves 5000.
        if (gold >= 20000&&map3==0)
        {
            gold = gold - 20000;
            map3 = 1;
            PlayerPrefs.SetInt("map3", map3);
            PlayerPrefs.SetInt("gold", gold);
            PlayerPrefs.Save();
        }
        if (map3 == 1)
        {
            intmap = 3;
            StartCoroutine(loadmaps());
        }
    }
    IEnumerator loadmaps()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("MapsLevel");
    }
}
