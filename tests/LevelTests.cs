/*
 * Checks entering a level, moving the player and spawning over time through the Game driver, using
 * prefs chosen for each test. The k keys in the prefs pick the control scheme the level sets up.
 * Positions are read after fixed waits, so the asserted ranges pin down speeds, arena edges and
 * how far the camera lags behind.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelStartTests
{
    [Fact]
    public void J7_LevelShowsItsLabelMissionsBackgroundAndShopThenStartsOnATouch()
    {
        Game.Start("map2=1 level17=1 gold=1600");
        // Back on the map carousel pages to map 2, which map2=1 has unlocked, and Level17 shows as
        // 2-2.
        Assert.Contains("InGame", Game.Run("wait 1.2; click Play; wait 2; click Back; click Map2; wait 1; click Level17; wait 0.1"));
        string screen = Game.Run("show");
        Assert.Contains("Level \"2-2\"", screen);
        // Either bg3 or bg4 is accepted as the background.
        Assert.Matches("bg[34] \\[bg[34]\\]", screen);
        Assert.Contains("PanelMiss [mission]", screen);
        Assert.Matches("Objective \"Hunters\"\\s+Target \"x10\"\\s+Progress \"0/10\"", screen);
        Assert.Matches("Objective \"Increase\"\\s+Target \"x600\"\\s+Progress \"0/600\"", screen);
        Assert.Contains("ShopGold \"1600\"", screen);

        // These purchases bring gold from 1600 down to 100; the shop's stock labels and the saved
        // counts are each asserted as they stand.
        Game.Run("click BuyNamCham; click BuyThuoc; click BuyThuoc; click BuyCau; click BuySet; wait 0.1");
        string shop = Game.Run("show Canvas");
        Assert.Contains("ShopGold \"100\"", shop);
        Assert.Contains("StockNamCham \"x2\"", shop);
        Assert.Contains("StockThuoc \"x0\"", shop);
        Assert.Contains("StockCau \"x3\"", shop);
        Assert.Contains("StockSet \"x3\"", shop);
        Assert.Contains("gold=100", Game.Saved);
        Assert.Contains("namcham=1", Game.Saved);
        Assert.Contains("thuoc=1", Game.Saved);
        Assert.DoesNotContain("cau=", Game.Saved);

        // Touching after Ok keeps the mission panel up and timeScale at 0. Play starts only on
        // release, and the clock reads 0:2 two seconds later.
        Assert.Contains("PanelMiss [mission]", Game.Run("click Ok; touch 640 400; wait 0.2; show Canvas"));
        Assert.Equal(0f, Time.timeScale);
        string playing = Game.Run("wait 0.2; release; wait 2; show Canvas");
        Assert.DoesNotContain("PanelMiss", playing);
        Assert.DoesNotContain("Shop", playing);
        Assert.Contains("Time \"0:2\"", playing);
    }
}

public class MovingTests
{
    [Fact]
    public void J8_TouchMovesTheFishWhichFacesItsWayStaysInTheArenaAndIsFollowed()
    {
        Game.Play(1);
        GameObject camera = GameObject.Find("Main Camera");
        Game.Run("touch 1280 400; wait 1");
        // A touch at the right edge, (1280, 400), moves the player to about x 7 in one second,
        // facing right, while the camera trails near x 4.9.
        Assert.InRange(Game.Player.transform.position.x, 6.9f, 7.1f);
        Assert.True(Game.Player.transform.localScale.x > 0);
        Assert.InRange(camera.transform.position.x, 4.8f, 5f);
        Game.Run("wait 2");
        // By 3 s the player has stopped near x 12.45; a touch on the left then turns it and moves
        // it back to about x 8.9 in 0.5 s.
        Assert.InRange(Game.Player.transform.position.x, 12.4f, 12.5f);
        Game.Run("touch 0 400; wait 0.5");
        Assert.True(Game.Player.transform.localScale.x < 0);
        Assert.InRange(Game.Player.transform.position.x, 8.8f, 9.0f);

        Game.Play(1, "k3=1 k4=0");
        // Under the k3 scheme, a tilt of (-0.1, 0.05) moves the player left and up, and the camera
        // follows the player's y.
        Game.Run("tilt -0.1 0.05; wait 0.5");
        Assert.InRange(Game.Player.transform.position.x, -2.2f, -2f);
        Assert.InRange(Game.Player.transform.position.y, 1f, 1.1f);
        Assert.True(Game.Player.transform.localScale.x < 0);
        Assert.Equal(Game.Player.transform.position.y, GameObject.Find("Main Camera").transform.position.y, 0.01f);
    }

    [Fact]
    public void J8_TheJoystickMovesTheFishWhileATouchIsOnIt()
    {
        Game.Play(1, "k1=1 k4=0");
        // The k1 joystick moves the player only while the touch is on it: a release stops it, and
        // a touch elsewhere does nothing.
        Game.Run("touch 212 316; wait 1");
        Assert.InRange(Game.Player.transform.position.x, 3.4f, 3.6f);
        Game.Run("release; wait 1");
        Assert.InRange(Game.Player.transform.position.x, 3.4f, 3.6f);
        Game.Run("touch 900 600; wait 1");
        Assert.InRange(Game.Player.transform.position.x, 3.4f, 3.6f);

        Game.Play(1, "k2=1 k4=0");
        // Under k2, a touch at (1130, 225) moves the player down.
        Game.Run("touch 1130 225; wait 1");
        Assert.InRange(Game.Player.transform.position.y, -3.6f, -3.4f);
    }
}

public class SpawningTests
{
    /// <summary>
    /// Counts how often name occurs in the printed screen by splitting on it.
    /// </summary>
    static int Count(string screen, string name) => screen.Split(name).Length - 1;

    [Fact]
    public void J9_EachKindComesUpToItsCapAndItemsFloatUpToTheDespawnZone()
    {
        Game.Play(5);
        PlayerControls.bkhien = true;
        bool warned = false, ca2Swam = false;
        Vector3? ca2At = null;
        string screen = "";
        for (int second = 0; second < 42; second++)
        {
            screen = Game.Run("wait 1; show");
            warned |= screen.Contains("warring(Clone)");
            GameObject ca2 = GameObject.Find("ca2(Clone)");
            // ca2Swam turns true once a ca2 is seen somewhere other than at the previous second's
            // sample.
            if (ca2 != null && ca2At != null) ca2Swam |= !ca2.transform.position.Equals(ca2At.Value);
            ca2At = ca2?.transform.position;
        }
        Assert.InRange(Count(screen, "ca1(Clone)"), 1, 15);
        Assert.InRange(Count(screen, "ca2(Clone)"), 1, 5);
        Assert.InRange(Count(screen, "ca3(Clone)"), 1, 4);
        Assert.InRange(Count(screen, "cadien(Clone)"), 1, 2);
        Assert.Equal(1, Count(screen, "camap(Clone)"));
        Assert.Equal(0, spwanboss.demca0all);
        Assert.True(warned);
        Assert.Matches("(khien|cabang|rua|bom|oc|saodo|saovang|sua)\\(Clone\\)", Game.Printed);
        GameObject shield = Game.Drop(Game.Item("khien"), 10f, 6f);
        Game.Run("wait 2");
        float top = shield.transform.position.y;
        Game.Run("wait 1");
        // A khien item floats up, then holds still between y 8 and 9.
        Assert.Equal(top, shield.transform.position.y);
        Assert.InRange(top, 8f, 9f);
        Assert.True(ca2Swam);
        Assert.DoesNotContain("Exception", Game.Printed);

        Game.Play(2);
        Game.Run("wait 8");
        // On level 2, within 8 s, fish counted by demca0all appear, fish111 among them, and no
        // cadien does.
        Assert.True(spwanboss.demca0all > 0);
        Assert.NotNull(GameObject.Find("fish111"));
        Assert.Null(GameObject.Find("cadien(Clone)"));
    }
}
