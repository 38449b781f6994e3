/*
 * Runs one level's on-screen interface: it restores saved settings and item counts, lays out the
 * joystick and item buttons, and each frame refreshes the timer, the shop labels and the pause
 * buttons. Click handlers buy items from a shop with a fixed per-scene stock, or spend items by
 * lowering a saved count and raising static flags. Other scripts read those flags, such as
 * effnamcham reading bnamcham. Start resets the static counters and flags, because static fields
 * keep their values when a scene is reloaded.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UIControls : MonoBehaviour
{
    public Text txtnamcham;
    public Text txtthuoc;
    public Text txtcau;
    public Text txtset;
    public Text txtTime;
    public Text txtlevel;
    public Button namcham;
    public Button thuoc;
    public Button cau;
    public static int namchamint;
    public static int thuocint;
    public static int cauint;
    public static int setint;
    public static bool bnamcham = false;
    public static bool bok;
    public static bool bthuoc = false;
    public static bool bcau = false;
    public static bool bset = false;
    public GameObject effthuoc;
    public static int nint = 0;
    public static int tint = 0;
    public static int cint = 0;
    public static int sint = 0;
    public static int allitem;
    public GameObject joystick1;
    public GameObject gnamcham;
    public GameObject gthuoc;
    public GameObject gcau;
    public GameObject Home;
    public GameObject Replay;
    public GameObject Play;
    /// <summary>
    /// Awake divides these to set the camera aspect to 1280 / 800 = 1.6.
    /// </summary>
    float height = 800f;
    float width = 1280f;
    /// <summary>
    /// Vertical anchor shared by the Home, Replay and Play buttons. Update moves it down to
    /// 0.402506 while paused and back up to 1 when not paused.
    /// </summary>
    public float y;
    public static bool checkpause;
    public GameObject panelPause;
    public GameObject panelLoading;
    public float time;
    int idLevel;
    public static int k1;
    public static int k2;
    public static int k3;
    public static int k4;
    int shopnc;
    int shopthuoc;
    int shopcau;
    int shopset;
    int shopgold;
    public Text snc;
    public Text ssthuoc;
    public Text scau;
    public Text sset;
    public Text sgold;
    public Image txtload;
    /// <summary>
    /// Frame countdown that switches the txtload sprite between load1 and load2.
    /// </summary>
    float timm = 100;
    public GameObject panelshop;
    public AudioSource music;
    public Sprite load1;
    public Sprite load2;
    public GameObject checky;

    void Awake()
    {
        Camera.main.aspect = width / height;
        music.volume = PlayerPrefs.GetFloat("music", 0.5f);
        idLevel = PlayerPrefs.GetInt(FileManager.KEY_CURRENT_LEVEL, 1);
        k1 = PlayerPrefs.GetInt("k1");
        k2 = PlayerPrefs.GetInt("k2");
        k3 = PlayerPrefs.GetInt("k3");
        // k4 defaults to 1 when it is missing, while k1 to k3 default to 0.
        k4 = PlayerPrefs.GetInt("k4", 1);
        // Gold is read only here. The buy handlers then keep this copy and the saved value in
        // step.
        shopgold = PlayerPrefs.GetInt("gold");
    }

    void Start()
    {
        y = 1;
        // These use counters are static, so they are cleared for every new scene load.
        nint = 0;
        tint = 0;
        cint = 0;
        sint = 0;
        checkpause = false;
        panelLoading.SetActive(false);
        bok = false;
        panelshop.SetActive(true);
        // The shop stock is per scene load and is not saved: 3 of each item except thuoc, which
        // has 1.
        shopnc = 3;
        shopcau = 3;
        shopset = 3;
        shopthuoc = 1;
        gnamcham.GetComponent<RectTransform>().anchorMin = new Vector2(0.6437501f, 0.086753f);
        gnamcham.GetComponent<RectTransform>().anchorMax = new Vector2(0.74375f, 0.258745f);
        gthuoc.GetComponent<RectTransform>().anchorMin = new Vector2(0.76625f, 0.086753f);
        gthuoc.GetComponent<RectTransform>().anchorMax = new Vector2(0.86375f, 0.258745f);
        gcau.GetComponent<RectTransform>().anchorMin = new Vector2(0.89f, 0.086753f);
        gcau.GetComponent<RectTransform>().anchorMax = new Vector2(0.9875f, 0.258745f);
        time = Time.time;
        // Update clamps this back to 1 at the end of its first run, because checkpause is false.
        y = 74;
        namchamint = PlayerPrefs.GetInt("namcham");
        thuocint = PlayerPrefs.GetInt("thuoc");
        cauint = PlayerPrefs.GetInt("cau");
        setint = PlayerPrefs.GetInt("set");
        txtnamcham.text = "x" + namchamint;
        txtthuoc.text = "x" + thuocint;
        txtcau.text = "x" + cauint;
        txtset.text = "x" + setint;
        // With k1 == 1 the joystick sits near the bottom-left corner and the item buttons stay on
        // the right. If k2 is also 1, the k2 block below runs later and its layout wins.
        if (k1 == 1)
        {
            joystick1.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0);
            joystick1.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0);
            joystick1.GetComponent<RectTransform>().anchoredPosition = new Vector2(274, 316);
            gnamcham.GetComponent<RectTransform>().anchorMin = new Vector2(0.6437501f, 0.086753f);
            gnamcham.GetComponent<RectTransform>().anchorMax = new Vector2(0.74375f, 0.258745f);
            gthuoc.GetComponent<RectTransform>().anchorMin = new Vector2(0.76625f, 0.086753f);
            gthuoc.GetComponent<RectTransform>().anchorMax = new Vector2(0.86375f, 0.258745f);
            gcau.GetComponent<RectTransform>().anchorMin = new Vector2(0.89f, 0.086753f);
            gcau.GetComponent<RectTransform>().anchorMax = new Vector2(0.9875f, 0.258745f);

        }
        // When neither layout flag is set, the joystick is hidden.
        if (k1 == 0 && k2 == 0)
        {
            joystick1.SetActive(false);
        }
        if (k2 == 1)
        {
            joystick1.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
            joystick1.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);
            joystick1.GetComponent<RectTransform>().anchoredPosition = new Vector2(-26, 287);
            gnamcham.GetComponent<RectTransform>().anchorMin = new Vector2(0.265f, 0.086753f);
            gnamcham.GetComponent<RectTransform>().anchorMax = new Vector2(0.36375f, 0.258745f);
            gthuoc.GetComponent<RectTransform>().anchorMin = new Vector2(0.14f, 0.086753f);
            gthuoc.GetComponent<RectTransform>().anchorMax = new Vector2(0.23875f, 0.258745f);
            gcau.GetComponent<RectTransform>().anchorMin = new Vector2(0.0175f, 0.086753f);
            gcau.GetComponent<RectTransform>().anchorMax = new Vector2(0.1175f, 0.258745f);
        }
        // Each world has 15 levels: for example, idLevel 20 shows "2-5". Values above 45 leave the
        // label unchanged.
        if (idLevel <= 15)
        {
            txtlevel.text = "1-" + idLevel;
        }
        if (idLevel >= 16 && idLevel <= 30)
        {
            txtlevel.text = "2-" + (idLevel - 15);
        }
        if (idLevel >= 31 && idLevel <= 45)
        {
            txtlevel.text = "3-" + (idLevel - 30);
        }
    }
    void Update()
    {
        // Counts frames, not seconds. load1 shows while timm is from 100 down to 50, and load2
        // shows from 49 down to 1. At 0 the count resets to 100, so each sprite shows for about 50
        // frames.
        timm--;
        if (timm <= 0)
        {
            timm = 100;
        }
        if (timm >= 50)
        {
            txtload.sprite = load1;
        }
        if (timm < 50)
        {
            txtload.sprite = load2;
        }
        // Offsets and anchors are written every frame, so the y slide below moves the three pause
        // buttons together.
        gnamcham.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        gthuoc.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        gcau.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        Home.GetComponent<RectTransform>().anchoredPosition = new Vector2(-222, 74);
        Replay.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 74);
        Play.GetComponent<RectTransform>().anchoredPosition = new Vector2(222, 74);
        Home.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, y);
        Home.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, y);
        Replay.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, y);
        Replay.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, y);
        Play.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, y);
        Play.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, y);
        sgold.text = "" + shopgold;
        snc.text = "x" + shopnc;
        ssthuoc.text = "x" + shopthuoc;
        scau.text = "x" + shopcau;
        sset.text = "x" + shopset;
        // Time.time is scaled time, so time spent with timeScale 0 does not count toward the level
        // timer.
        float elapsed = Time.time - time;

        // The cast applies before the division, so this is whole-second integer division. For
        // example, 125.7 s gives minute 2 and seconds 5, which displays as "2:5" because seconds
        // are not zero-padded.
        int minute = (int)elapsed / 60;
        int seconds = (int)(elapsed % 60);
        // Publishes the whole elapsed seconds to PlayerControls.
        PlayerControls.thoigianint = (int)elapsed;
        txtTime.text = minute + ":" + seconds;

        // Update still runs while timeScale is 0, and this step is per frame. A slide from 1 to
        // 0.402506 takes about 12 frames.
        if (checkpause == true)
        {
            if (y > 0.402506f)
            {
                y -= 0.05f;

            }
            if (y <= 0.402506f)
            {
                y = 0.402506f;
            }
        }
        if (checkpause == false)
        {
            if (y < 1)
            {
                y += 0.05f;

            }
            if (y >= 1)
            {
                y = 1;
            }
        }

        // allitem becomes 1 once each of the three items has been used at least once. It is not
        // cleared anywhere in this file.
        if (nint >= 1 && cint >= 1 && tint >= 1)
        {
            allitem = 1;
        }
        // OnClickBuySet does not update its label, so this per-frame refresh shows a purchase. It
        // also clamps a negative set count to 0 and keeps bset true only while sets remain.
        txtset.text = "x" + setint;
        if (setint > 0)
        {
            bset = true;
        }
        if (setint <= 0)
        {
            setint = 0;
            bset = false;
        }
    }
    /// <summary>
    /// Marks the shop as closed through the static bok flag and hides the shop panel.
    /// </summary>
    public void OnClickOk()
    {
        bok = true;
        panelshop.SetActive(false);
    }

    /// <summary>
    /// A purchase needs both stock left and enough gold. Gold and the item count are saved right
    /// away, so they persist even if the level is left.
    /// </summary>
    public void OnClickBuyNamCham()
    {
        if (shopnc >= 1 && shopgold >= 500)
        {
            shopnc--;
            namchamint++;
            shopgold -= 500;
            PlayerPrefs.SetInt("gold", shopgold);
            PlayerPrefs.SetInt("namcham", namchamint);
            PlayerPrefs.Save();
            txtnamcham.text = "x" + namchamint;
        }
    }
    public void OnClickBuyThuoc()
    {
        if (shopthuoc >= 1 && shopgold >= 1000)
        {
            shopthuoc--;
            thuocint++;
            shopgold -= 1000;
            PlayerPrefs.SetInt("gold", shopgold);
            PlayerPrefs.SetInt("thuoc", thuocint);
            PlayerPrefs.Save();
            txtthuoc.text = "x" + thuocint;
        }
    }
    public void OnClickBuyCau()
    {
        if (shopcau >= 1 && shopgold >= 1500)
        {
            shopcau--;
            cauint++;
            shopgold -= 1500;
            PlayerPrefs.SetInt("gold", shopgold);
            PlayerPrefs.SetInt("cau", cauint);
            PlayerPrefs.Save();
            txtcau.text = "x" + cauint;
        }
    }
    public void OnClickBuySet()
    {
        // Buying a set costs 2000 gold. Its label is refreshed by Update rather than here.
        if (shopset >= 1 && shopgold >= 2000)
        {
            shopset--;
            setint++;
            shopgold -= 2000;
            PlayerPrefs.SetInt("gold", shopgold);
            PlayerPrefs.SetInt("set", setint);
            PlayerPrefs.Save();
        }
    }
    public void OnClickPause()
    {
        // Stopping timeScale freezes scaled timers, including the level clock and any item
        // WaitForSeconds coroutines.
        panelPause.SetActive(true);
        checkpause = true;
        Time.timeScale = 0;
    }
    IEnumerator snamcham()
    {
        // WaitForSeconds uses scaled time, so a pause stretches the 3-second effect.
        yield return new WaitForSeconds(3);
        bnamcham = false;
    }
    public void OnClickItem1()
    {

        // Each use starts its own 3-second coroutine, and whichever coroutine finishes first sets
        // bnamcham back to false.
        if (namchamint > 0)
        {
            print("sonamcham" + namchamint);
            nint++;
            bnamcham = true;
            StartCoroutine(snamcham());
            namchamint--;
            txtnamcham.text = "x" + namchamint;
            PlayerPrefs.SetInt("namcham", namchamint);
            PlayerPrefs.Save();
        }
    }
    IEnumerator sthuoc()
    {
        yield return new WaitForSeconds(5);
        bthuoc = false;
    }
    public void OnClickItem2()
    {
        if (thuocint > 0)
        {
            thuocint--;
            // Spawns effthuoc at the player's current position. bthuoc then stays true for 5
            // scaled seconds.
            Instantiate(effthuoc, PlayerControls.player1.transform.position, Quaternion.identity);
            tint++;
            bthuoc = true;
            StartCoroutine(sthuoc());
            PlayerPrefs.SetInt("thuoc", thuocint);
            PlayerPrefs.Save();
            txtthuoc.text = "x" + thuocint;
        }
    }
    public void OnClickItem3()
    {
        if (cauint > 0)
        {
            // bcau has no timer. It stays true until OnClickItem4 clears it.
            bcau = true;
            cauint--;
            cint++;
            PlayerPrefs.SetInt("cau", cauint);
            PlayerPrefs.Save();
            txtcau.text = "x" + cauint;
        }

    }
    public void OnClickItem4()
    {
        bcau = false;
    }
    public void OnClickRePlay()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    public void OnClickNextLevel()
    {
        MyAdvertisement.ShowFullNormal();
        // Asks LevelManager to load the level after the current idLevel.
        LevelManager.OnLevelCLick1(idLevel + 1);
    }
    public void OnClickHome()
    {
        Application.LoadLevel("StartGame");
    }
    public void OnClickPlay()
    {
        Time.timeScale = 1;
        checkpause = false;
        // Invoke runs on scaled time, and timeScale is now 1. The pause panel is hidden after
        // about 0.5 s, once the buttons have started sliding back up.
        Invoke("Destroy", 0.5f);
    }
    /// <summary>
    /// Only hides the pause panel. It destroys nothing.
    /// </summary>
    void Destroy()
    {
        panelPause.SetActive(false);
    }

}
