/*
 * Drops each pickup on the player during a level and checks its effect on gold, the player, nearby
 * fish and saved items; a second test checks the stun from the cadien fish.
 */
using UnityEngine;
using Xunit;

public class PickupTests
{
    static GameObject Drop(string item) => Game.Drop(Game.Item(item));

    [Fact]
    public void J11_PickupsGiveTheirEffects()
    {
        Game.Play(1, "gold=0");
        Drop("saodo");
        Drop("saovang");
        Game.Run("wait 0.05");
        // From gold=0, saodo and saovang together give 120.
        Assert.Contains("gold=120", Game.Saved);

        Drop("khien");
        Assert.Contains("Shield", Game.Run("wait 0.1; show Player"));
        Assert.Contains("Shield", Game.Run("wait 6.8; show Player"));
        // The shield is still shown at 6.9 s and gone by 7.1 s.
        Assert.DoesNotContain("Shield", Game.Run("wait 0.2; show Player"));

        GameObject fish = Game.Drop(EatingTests.Fish("ca1"), 8f, 5f);
        Drop("cabang");
        Game.Run("wait 1.5");
        Vector3 frozen = fish.transform.position;
        Game.Run("wait 3");
        Assert.Equal("dongbang", fish.GetComponent<SpriteRenderer>().sprite.name);
        // cabang gives the fish the dongbang sprite and keeps it still for those 3 s, and
        // afterwards its speed is back to 0.35.
        Assert.True(frozen.Equals(fish.transform.position));
        Game.Run("wait 0.6");
        Assert.Equal(0.35f, fish.GetComponent<bossControl>().speed);

        Drop("rua");
        Game.Run("wait 0.1");
        // rua slows the fish to 0.1 for about 5 s.
        Assert.Equal(0.1f, fish.GetComponent<bossControl>().speed, 0.001f);
        Game.Run("wait 5.1");
        Assert.Equal(0.35f, fish.GetComponent<bossControl>().speed);

        GameObject ca2 = Game.Drop(EatingTests.Fish("ca2"), -8f, -5f);
        int ca2Count = spwanboss.demca2;
        Game.Run("wait 1");
        Drop("bom");
        Assert.Contains("Bom(Clone)", Game.Run("wait 0.2; show"));
        // A destroyed Unity object compares equal to null, so these lines check that bom removed
        // both fish; demca2 falls by one.
        Assert.True(fish == null);
        Assert.True(ca2 == null);
        Assert.Equal(ca2Count - 1, spwanboss.demca2);

        Game.Run("wait 2");
        GameObject small = GameObject.Find("fish110");
        float far = small.transform.position.magnitude;
        Drop("oc");
        Game.Run("wait 0.1");
        Vector3 called = small.transform.position;
        Assert.Contains("SnailCall", Game.Run("wait 0.5; show SnailCall"));
        Vector3 nearer = small.transform.position;
        // oc pulls fish110 2.5 units closer to the origin in 0.5 s, along its same direction;
        // SnailCall is gone about 5 s later.
        Assert.Equal(called.magnitude - 2.5f, nearer.magnitude, 0.05f);
        Assert.Equal(called.x / called.magnitude, nearer.x / nearer.magnitude, 0.01f);
        Game.Run("wait 3.5");
        Assert.True(small.transform.position.magnitude < far - 0.5f);
        Assert.Contains("SnailCall is not shown", Game.Run("wait 1.1; show SnailCall"));

        Drop("sua");
        Game.Run("wait 0.05");
        Assert.Matches("(namcham|thuoc|cau|set)=1", Game.Saved);
    }

    [Fact]
    public void J11_TheElectricFishStunsForThreeSeconds()
    {
        Game.Play(5);
        GameObject cadien = Game.Drop(EatingTests.Fish("cadien"));
        Game.Run("touch 1280 400; wait 0.1");
        Object.Destroy(cadien);
        float stunned = Game.Player.transform.position.x;
        // The shocked player stays at the same x for 2.8 s and moves on again by 3.3 s.
        Assert.Contains("Shock [diengiat]", Game.Run("wait 2.8; show Player"));
        Assert.Equal(stunned, Game.Player.transform.position.x);
        Game.Run("wait 0.5");
        Assert.True(Game.Player.transform.position.x > stunned + 1f);
    }
}
