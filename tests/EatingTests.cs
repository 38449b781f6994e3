/*
 * Checks eating through the Game driver: each test enters a level, drops copies of the spawner's
 * own fish prefabs on the player, then reads the printed screen and the saved prefs. It covers
 * gold and combo per small fish, growth into Player2, the stage from which each bigger kind can be
 * eaten, and what spare lives and the khien shield do against fish that would kill.
 */
using UnityEngine;
using Xunit;

public class EatingTests
{
    /// <summary>
    /// Reads the spwanboss field named kind by reflection; a name that is not a public field makes
    /// GetField return null and this line throw.
    /// </summary>
    public static GameObject Fish(string kind) => (GameObject)typeof(spwanboss).GetField(kind).GetValue(Game.Spawner);

    /// <summary>Feeds the fish that many small fish (ca1) at once.</summary>
    public static void Feed(int count)
    {
        // All copies land on the player at once, and the single short wait that follows resolves
        // them all.
        for (int i = 0; i < count; i++) Game.Drop(Fish("ca1"));
        Game.Run("wait 0.05");
    }

    [Fact]
    public void J10_SmallerFishAreEatenForGoldAndComboAndABiggerOneKills()
    {
        Game.Play(1, "gold=100");
        Feed(1);
        string screen = Game.Run("show Canvas");
        Assert.Contains("GrowthBar [super] fill 0.02", screen);
        // From gold=100, one ca1 eaten at combo 1 adds 2 gold, giving 102, and the new total is
        // saved at once.
        Assert.Contains("Gold \"102\"", screen);
        Assert.Contains("Combo \"1\"", screen);
        Assert.Contains("gold=102", Game.Saved);
        Assert.Contains("Player [player] playing Player ", Game.Run("show Player"));
        Feed(10);
        // Eleven small fish in all switch the player to the Player2 animation.
        Assert.Contains("Player [player] playing Player2", Game.Run("show Player"));

        Game.Drop(Fish("ca3"));
        // A ca3 this early kills: the player loses its tag within 0.3 s, but the game-over panel
        // appears only during the next 0.3 s.
        string dying = Game.Run("wait 0.3; show PanelMiss; show Player");
        Assert.Contains("PanelMiss is not shown", dying);
        Assert.DoesNotContain("[player]", dying);
        string over = Game.Run("wait 0.3; show Canvas");
        Assert.Contains("PanelMiss [gameover]", over);
        Assert.Contains("Home2", over);
        Assert.Contains("Replay2", over);
        Assert.DoesNotContain("NextLevel", over);
        Assert.Null(Game.Player);
    }

    [Fact]
    public void GoldIsDoubledPastCombo10WithWowAt10()
    {
        Game.Play(1);
        Feed(9);
        Assert.Null(GameObject.Find("wow(Clone)"));
        Feed(1);
        Assert.NotNull(GameObject.Find("wow(Clone)"));
        // Ten fish at 2 gold each give 20; the eleventh, past combo 10, gives 4, making 24. After
        // about 4 s with nothing eaten, the combo falls back to 0.
        Assert.Contains("gold=20", Game.Saved);
        Feed(1);
        Assert.Contains("gold=24", Game.Saved);
        Game.Run("wait 4.1");
        Assert.Contains("Combo \"0\"", Game.Run("show Combo"));
    }

    [Theory]
    [InlineData("ca2", 9, false)]
    [InlineData("ca2", 11, true)]
    [InlineData("ca3", 24, false)]
    [InlineData("ca3", 26, true)]
    [InlineData("camap", 26, false)]
    public void AFishIsEatenOnlyFromItsStage(string kind, int smallFishFirst, bool eaten)
    {
        Game.Play(1);
        // ca2 becomes edible somewhere between 9 and 11 small fish, ca3 between 24 and 26, and
        // camap not even after 26.
        Feed(smallFishFirst);
        Game.Drop(Fish(kind));
        Game.Run("wait 0.6");
        Assert.Equal(eaten, Game.Player != null);
        Assert.Equal(eaten ? "PanelMiss is not shown" : "PanelMiss [gameover]", Game.Run("show PanelMiss").Split('\n')[0].Trim());
    }

    [Fact]
    public void ASpareLifeHidesTheFishOnceAndTheShieldBlocks()
    {
        // With set=2, each killing fish costs one spare life instead and is saved as set=1, then
        // set=0; the player's tag comes back within a second.
        Game.Play(1, "set=2");
        Game.Drop(Fish("ca2"));
        Assert.Contains("Player playing Player", Game.Run("wait 0.1; show Player"));
        Assert.Contains("set=1", Game.Saved);
        Assert.Contains("Player [player]", Game.Run("wait 1; show Player"));
        Game.Drop(Fish("ca3"));
        Assert.Contains("Player playing Player", Game.Run("wait 0.1; show Player"));
        Assert.Contains("set=0", Game.Saved);
        Assert.Contains("Player [player]", Game.Run("wait 1; show Player"));

        Game.Drop(Game.Item("khien"));
        Game.Run("wait 0.1");
        Game.Drop(Fish("ca2"));
        Game.Drop(Fish("camap"));
        Assert.Contains("Shield", Game.Run("wait 1; show Player"));
        Assert.Contains("PanelMiss is not shown", Game.Run("show PanelMiss"));

        // Seven seconds later the shield has run out, and a ca2 kills again.
        Game.Run("wait 7");
        Game.Drop(Fish("ca2"));
        Assert.Contains("PanelMiss [gameover]", Game.Run("wait 0.6; show PanelMiss"));
    }
}
