/*
 * Walks the front end as a user would: menu, settings, exit prompt, map carousel, map unlocking
 * and level select. Each test starts from a prefs string, then clicks and waits through Game.Run
 * and checks the printed screen and the prefs written back. The waits therefore encode how long
 * each panel takes to appear or leave.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void J1_MainMenuComesUpWithGoldBubblesAndFish()
    {
        // Start prints only StartGame; the menu is hidden at 0.9 s and shown by 1.1 s.
        Assert.Equal("StartGame", Game.Start("gold=1234 k2=1 k4=0").Trim());
        Assert.Contains("Menu is not shown", Game.Run("wait 0.9; show Menu"));
        Vector3 fish = GameObject.Find("MenuFish").transform.position;
        string screen = Game.Run("wait 0.2; show");
        Assert.Contains("Menu playing Menu", screen);
        Assert.Contains("Gold \"1234\"", screen);
        GameObject bubble = GameObject.Find("Bubble(Clone)");
        float startY = bubble.transform.position.y;
        Game.Run("wait 2.5");
        // A bubble rises at least 0.9 units in 2.5 s, and MenuFish has moved over the same span.
        Assert.True(bubble.transform.position.y >= startY + 0.9f);
        Assert.NotEqual(fish, GameObject.Find("MenuFish").transform.position);
        // With k2=1 saved, the settings show Control2 with the roll11 sprite.
        Assert.Contains("Control2 [roll11]", Game.Run("click Setting; wait 1.8; show Controls"));
    }
}

public class SettingsTests
{
    [Fact]
    public void J2_SettingsPickASchemeAndVolumesThatALevelUses()
    {
        Game.Start();
        // The settings take more than 1.6 s after the click to appear, and are up by 1.8 s.
        Assert.Contains("Settings is not shown", Game.Run("wait 1.2; click Setting; wait 1.6; show Settings"));
        string controls = Game.Run("wait 0.2; show Settings");
        Assert.Contains("TabControls [conl1]", controls);
        Assert.Contains("Control4 [glide1]", controls);
        // A slide on a slider whose tab is not open only prints that it is not shown.
        Assert.Contains("MusicSlider is not shown", Game.Run("slide MusicSlider 0.6"));
        string sound = Game.Run("click TabSound; slide MusicSlider 0.6; slide SoundSlider 0.3; show Settings");
        Assert.Contains("MusicSlider 0.60", sound);
        Assert.Contains("SoundSlider 0.30", sound);
        // Only the open tab's contents are shown.
        Assert.DoesNotContain("Control1", sound);
        Assert.Contains("Help [Help]", Game.Run("click TabHelp; show Settings"));
        string picked = Game.Run("click TabControls; click Control1; wait 0.1; show Controls");
        // Picking Control1 gives it roll1 and turns Control4 to glide2; Ok then saves k1=1 and
        // k4=0.
        Assert.Contains("Control1 [roll1]", picked);
        Assert.Contains("Control4 [glide2]", picked);
        Assert.Contains("Settings is not shown", Game.Run("click Ok; show Settings"));
        Assert.Contains("k1=1", Game.Saved);
        Assert.Contains("k4=0", Game.Saved);
        Assert.Contains("music=0.3", Game.Saved);
        Assert.Contains("sound=0.3", Game.Saved);

        Game.Run("click Play; wait 2; click Map1; wait 0.1; click Level1; wait 0.1");
        RectTransform stick = GameObject.Find("joystick1").GetComponent<RectTransform>();
        Assert.Equal(new Vector2(0, 0), stick.anchorMin);
        Assert.Equal(new Vector2(274, 316), stick.anchoredPosition);
        // The level places joystick1 at the bottom-left anchor at (274, 316) and sets the Canvas
        // AudioSource volume to 0.3.
        Assert.Equal(0.3f, GameObject.Find("Canvas").GetComponent<AudioSource>().volume);

        // Restarting from the saved prefs shows the music slider at 0.60 again.
        Game.Start(Game.Saved);
        Assert.Contains("MusicSlider 0.60", Game.Run("wait 1.2; click Setting; wait 1.8; click TabSound; show MusicSlider"));
        Game.Run("click Ok");
        Assert.Contains("music=0.3", Game.Saved);

        Game.Start("k3=1 k4=0");
        Game.Run("wait 1.2; click Play; wait 2; click Map1; wait 0.1; click Level1; wait 0.1");
        // The k3 scheme leaves no joystick1 in the level.
        Assert.Null(GameObject.Find("joystick1"));
    }
}

public class ExitTests
{
    [Fact]
    public void J3_ExitAsksAndYesQuits()
    {
        Game.Start();
        Assert.Contains("ExitPanel is not shown", Game.Run("wait 1.2; click Exit; wait 1.6; show ExitPanel"));
        Assert.Contains("Menu playing UnMenu", Game.Run("wait 0.2; show"));
        string back = Game.Run("click No; wait 0.1; show");
        Assert.DoesNotContain("ExitPanel", back);
        Assert.Contains("Menu playing Menu", back);
        // No hides the prompt and the Menu animation plays again; Escape opens the same prompt,
        // and Yes prints quit and sets Host.quit.
        Assert.Contains("Yes", Game.Run("key Escape; wait 1.8; show ExitPanel"));
        Assert.Equal("quit", Game.Run("click Yes").Trim());
        Assert.True(Host.quit);
    }
}

public class MapSelectTests
{
    [Fact]
    public void J4_PlayOpensTheCarouselThatPagesAndTheBackKeyReturns()
    {
        Game.Start("map3=1");
        // Bubbles are still up 1.7 s after Play, and by 1.9 s both they and the menu are gone.
        Assert.Contains("Bubble(Clone)", Game.Run("wait 1.2; click Play; wait 1.7; show"));
        string select = Game.Run("wait 0.2; show");
        Assert.DoesNotContain("Bubble", select);
        Assert.DoesNotContain("Menu playing", select);
        Assert.Contains("SelectMap at (0.00, 0.00)", select);
        Assert.Contains("Marker", select);
        string second = Game.Run("click Back; wait 1; show");
        // Each Back pages the carousel left, from 0 to -13.70 and then -27.70, and Next pages
        // right again; Marker shows on the first and third pages only.
        Assert.Contains("SelectMap at (-13.70, 0.00)", second);
        Assert.DoesNotContain("Marker", second);
        string third = Game.Run("click Back; wait 1; show");
        Assert.Contains("SelectMap at (-27.70, 0.00)", third);
        Assert.Contains("Marker", third);
        Assert.Contains("SelectMap at (-13.70, 0.00)", Game.Run("click Next; wait 1; show SelectMap"));
        string menu = Game.Run("key Escape; wait 0.1; show");
        Assert.Contains("Menu playing Menu", menu);
        Assert.DoesNotContain("SelectMap", menu);
    }
}

public class MapTests
{
    [Fact]
    public void J5_MapsOpenAndUnlockForTheirGoldOnce()
    {
        Game.Start("gold=15000");
        // With 15000 gold, Map3 does not open and costs nothing. Map2 opens, charges 10000 and
        // saves map2=1, and later visits are free.
        Assert.DoesNotContain("MapsLevel", Game.Run("wait 1.2; click Play; wait 2; click Map3; wait 1"));
        Assert.Contains("gold=15000", Game.Saved);
        Assert.Contains("MapsLevel", Game.Run("click Map2; wait 1"));
        Assert.Contains("gold=5000", Game.Saved);
        Assert.Contains("map2=1", Game.Saved);
        Assert.Contains("Levels2 at (0.00, 0.00)", Game.Run("show"));
        Assert.Contains("MapsLevel", Game.Run("click Back; wait 1.2; click Play; wait 2; click Back; click Map2; wait 1"));
        Assert.Contains("gold=5000", Game.Saved);
        Assert.Contains("MapsLevel", Game.Run("click Back; wait 1.2; click Play; wait 2; click Map1; wait 0.1"));
        Assert.Contains("Levels1 at (0.00, 0.00)", Game.Run("show Levels1"));
    }
}

public class LevelSelectTests
{
    [Fact]
    public void J6_LevelSelectShowsHistoryAndLoadsAnOpenLevel()
    {
        Game.Start("level2=1 level1nv1=1 level1nv3=1");
        Game.Run("wait 1.2; click Play; wait 2; click Map1; wait 0.1");
        string one = Game.Run("show Level1");
        // The stars and the lock follow the saved level and objective flags.
        Assert.Contains("Star2 [saovang]", one);
        Assert.Contains("Star3 [star]", one);
        Assert.Contains("Star1 [saovang]", one);
        Assert.Contains("Label \"1-1\"", one);
        Assert.DoesNotContain("[lock]", one);
        Assert.Contains("Label \"1-2\"", Game.Run("show Level2"));
        Assert.Contains("Lock [lock]", Game.Run("show Level3"));

        // A locked level neither shows Loading nor saves currentlevel; an open one shows the bar
        // and saves currentlevel=2 before InGame loads.
        Assert.Contains("Loading is not shown", Game.Run("click Level3; wait 0.5; show Loading"));
        Assert.DoesNotContain("currentlevel", Game.Saved);
        Assert.Contains("Bar [img]", Game.Run("click Level2; show Loading"));
        Assert.Contains("currentlevel=2", Game.Saved);
        Assert.Contains("InGame", Game.Run("wait 0.1"));
        Assert.Contains("Level \"1-2\"", Game.Run("show Level"));

        Game.Start();
        // From a fresh start, Back on level select returns to StartGame.
        Assert.Contains("StartGame", Game.Run("wait 1.2; click Play; wait 2; click Map1; wait 0.1; click Back; wait 0.1"));
    }
}
