/*
 * Drives the in-level item buttons, the pause menu and the mission results through the Game
 * driver, checking each visible change against the saved prefs. The item test starts with one of
 * each spendable item saved and spends each once. The pause test walks every way out of a paused
 * level, and the mission tests feed small fish until a win, then read which objectives and levels
 * were written back.
 */
using UnityEngine;
using Xunit;

public class ItemButtonTests
{
    [Fact]
    public void J12_ItemButtonsSpendASavedItemEach()
    {
        Game.Play(1, "namcham=1 thuoc=1 cau=1");
        // Dropped away from the player at (3, 3), so only the magnet brings it in; one ca1 eaten
        // shows as fill 0.02.
        Game.Drop(EatingTests.Fish("ca1"), 3f, 3f);
        string magnet = Game.Run("click Item1; wait 0.1; show Canvas");
        // Carriage returns are removed so that the newline and the indentation match on any line
        // ending.
        Assert.Contains("Item1\n    Count \"x0\"", magnet.Replace("\r", ""));
        Assert.Contains("namcham=0", Game.Saved);
        Assert.Contains("Magnet [effnamcham1]", Game.Run("show Magnet"));
        Assert.Contains("GrowthBar [super] fill 0.02", Game.Run("wait 0.5; show GrowthBar"));
        // The magnet ends within about 3 s, and a second click with x0 left does not start it
        // again.
        Assert.Contains("Magnet is not shown", Game.Run("wait 2.5; show Magnet"));
        Assert.Contains("Magnet is not shown", Game.Run("click Item1; wait 0.1; show Magnet"));

        string potion = Game.Run("click Item2; wait 0.1; show");
        Assert.Contains("effthuoc(Clone)", potion);
        Assert.Contains("Player [player] playing Player2", potion);
        Assert.Contains("thuoc=0", Game.Saved);
        Assert.Contains("playing Player ", Game.Run("wait 5; show Player"));

        GameObject fish = Game.Drop(EatingTests.Fish("ca1"), 6f, -5f);
        Game.Run("click Item3; wait 0.1");
        float y = fish.transform.position.y;
        Game.Run("wait 1");
        Assert.Equal("ngoctrai", fish.GetComponent<SpriteRenderer>().sprite.name);
        // After Item3, the distant ca1 takes the ngoctrai sprite and rises about 2 units in one
        // second.
        Assert.InRange(fish.transform.position.y - y, 1.9f, 2.1f);
        Assert.Contains("cau=0", Game.Saved);
        Game.Run("click Item4; wait 0.1");
        GameObject after = Game.Drop(EatingTests.Fish("ca1"), -6f, -5f);
        Game.Run("wait 0.1");
        // A ca1 dropped after Item4 keeps its own sprite.
        Assert.Equal("ca1", after.GetComponent<SpriteRenderer>().sprite.name);
    }
}

public class PauseTests
{
    [Fact]
    public void J13_PauseStopsTimeAndPlayReplayHomeAndBackLeave()
    {
        Game.Play(1);
        string clock = Game.Run("wait 1; show Time");
        string paused = Game.Run("click Pause; wait 1; show");
        Assert.Equal(0f, Time.timeScale);
        // The Time label stays the same through a second at timeScale 0.
        Assert.Contains(clock.Trim(), paused);
        Assert.Contains("PausePanel", paused);
        Assert.Equal(0.402506f, GameObject.Find("Home").GetComponent<RectTransform>().anchorMin.y);
        Assert.Contains("PausePanel", Game.Run("click Play; wait 0.4; show Canvas"));
        Assert.Equal(1f, Time.timeScale);
        // Play resets timeScale to 1 at once, but the panel takes between 0.4 and 0.6 s to close.
        Assert.Contains("PausePanel is not shown", Game.Run("wait 0.2; show PausePanel"));

        Assert.Contains("InGame", Game.Run("click Pause; click Replay; wait 0.1"));
        Assert.Contains("Shop", Game.Run("show Shop"));
        Assert.Contains("StartGame", Game.Run("click Ok; wait 0.5; touch 640 400; wait 0.1; release; click Pause; click Home; wait 0.1"));
        Game.Play(1);
        // Escape leads to MapsLevel from play, from the open shop and from the pause panel alike.
        Assert.Contains("MapsLevel", Game.Run("key Escape; wait 0.3"));
        Game.Enter(1);
        Assert.Contains("MapsLevel", Game.Run("key Escape; wait 0.3"));
        Game.Play(1);
        Assert.Contains("MapsLevel", Game.Run("click Pause; key Escape; wait 0.3"));
    }
}

public class MissionTests
{
    [Fact]
    public void J14_ObjectivesShowProgressAndAFullBarWinsAndOpensTheNextLevel()
    {
        Game.Play(1);
        EatingTests.Feed(55);
        // After 55 small fish, the win panel is still hidden at 0.9 s but shown by 1.1 s, by which
        // point the win sound has played for over a second.
        Assert.Contains("PanelMiss is not shown", Game.Run("wait 0.9; show PanelMiss"));
        string won = Game.Run("wait 0.2; show PanelMiss");
        Assert.Contains("PanelMiss [nextlevel]", won);
        Assert.True(Game.Player.GetComponent<PlayerControls>().soundWin.time > 1f);
        Assert.Contains("NextLevel", won);
        // The label reads 55/10, so progress keeps counting past the target.
        Assert.Matches("Progress \"55/10\"\\s+Icon \\[nv0\\]\\s+Star \\[nv2\\]", won);
        Assert.Contains("level2=1", Game.Saved);
        Assert.Contains("level1nv1=1\nlevel1nv2=1\nlevel1nv3=1", Game.Saved.Replace("\r", ""));
        Assert.Contains("InGame", Game.Run("click NextLevel; wait 0.1"));
        Assert.Contains("Level \"1-2\"", Game.Run("show Level"));

        Game.Run("click Ok; wait 0.5; touch 640 400; wait 0.1; release; click Pause; click Home; wait 1.2; click Play; wait 2; click Map1; wait 0.1");
        Assert.Contains("Label \"1-2\"", Game.Run("show Level2"));
        // Splitting on the tag and subtracting one counts how often it occurs, so this checks for
        // three gold stars.
        Assert.Equal(3, Game.Run("show Level1").Split("[saovang]").Length - 1);
    }

    [Fact]
    public void AWinKeepsOnlyTheObjectivesMet()
    {
        Game.Play(2);
        EatingTests.Feed(80);
        Game.Run("wait 1.1");
        // After 80 fish on level 2, the first objective stays unmet, the other two are saved as
        // met, and level 3 opens.
        Assert.Contains("level2nv1=0\nlevel2nv2=1\nlevel2nv3=1", Game.Saved.Replace("\r", ""));
        Assert.Contains("level3=1", Game.Saved);
    }

    [Fact]
    public void AFreshHistoryOpensLevel1AloneAndAWinOpensTheNext()
    {
        Game.Start();
        // A fresh history holds 45 levels, and only the first is open.
        Assert.Equal(45, FileManager.GetAllLevelComplete().Count);
        Assert.Single(FileManager.GetAllLevelComplete(), level => level.isLevelComplete);
        Assert.True(FileManager.GetAllLevelComplete()[0].isLevelComplete);
        (MissionManager.c1, MissionManager.c2, MissionManager.c3) = (1, 0, 1);
        // UpdateLevel saves MissionManager's c1, c2 and c3 as the objective flags of that level
        // and opens the next level; restarting from Game.Saved reloads what it wrote.
        FileManager.UpdateLevel(1);
        Game.Start(Game.Saved);
        LevelComplete first = FileManager.GetAllLevelComplete()[0];
        Assert.Equal((1, 0, 1), (first.idnv1, first.idnv2, first.idnv3));
        Assert.True(FileManager.GetAllLevelComplete()[1].isLevelComplete);
        Assert.False(FileManager.GetAllLevelComplete()[2].isLevelComplete);
    }
}
