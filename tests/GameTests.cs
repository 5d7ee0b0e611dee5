using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and the touch handlers in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so clearing Host here gives every test an empty
    /// scene.
    /// </summary>
    public GameTests()
    {
        Host.Clear();
    }

    [Fact]
    public void DeactivateAfterTimeHidesItsObjectOnceTheTimeHasPassedEachTimeItIsShown()
    {
        GameObject flash = new GameObject();
        flash.SetActive(false);
        // The timer starts hidden with 0.5 seconds set. On each pass, 0.2 s frames leave it shown
        // at 0.4 s and hidden at 0.6 s. The second pass shows the timer restarts every time the
        // object is activated.
        Host.Set(flash.AddComponent<DeactivateAfterTime>(), "_deactivateTime", 0.5f);
        for (int shown = 0; shown < 2; shown++)
        {
            flash.SetActive(true);
            Host.Frame(0.2f);
            Host.Frame(0.2f);
            Assert.True(flash.activeSelf);
            Host.Frame(0.2f);
            Assert.False(flash.activeSelf);
        }
    }

    /// <summary>
    /// Records each hook in call order. The damage hook also runs the base behaviour, so the death
    /// logic still applies.
    /// </summary>
    private class ProbeEnemy : EnemyBase
    {
        public readonly List<string> calls = new List<string>();
        public override void OnStart() { this.calls.Add("Start"); }
        public override void OnUpdate() { this.calls.Add("Update"); }
        public override void OnEnableOverride() { this.calls.Add("Enable"); }
        public override void OnDisableOverride() { this.calls.Add("Disable"); }
        public override void OnGetDamage(bool fromThrownWeapon) { this.calls.Add("Damage"); base.OnGetDamage(fromThrownWeapon); }
        public override void OnDie(bool instant) { this.calls.Add("Die"); }
    }

    [Fact]
    public void EnemyBaseHandsUnityMessagesToItsHooks()
    {
        GameObject body = new GameObject();
        ProbeEnemy enemy = body.AddComponent<ProbeEnemy>();
        Host.Frame(0.1f);
        body.SetActive(false);
        // Enable is recorded by AddComponent before any frame runs. Start and Update come from the
        // first frame, and Disable comes from deactivating the object.
        Assert.Equal(new[] { "Enable", "Start", "Update", "Disable" }, enemy.calls);
    }

    [Fact]
    public void EnemyBaseDiesWhenHitPointsRunOutAndIgnoresLaterHits()
    {
        ProbeEnemy enemy = new GameObject().AddComponent<ProbeEnemy>();
        enemy.calls.Clear();
        enemy.SetHitPoints(15f);
        // 15 - 10 leaves 5 hit points, so only Damage is recorded. The next hit reaches -5 and
        // adds Die, and the third hit adds nothing.
        enemy.GetDamage(10f, false);
        Assert.Equal(new[] { "Damage" }, enemy.calls);
        enemy.GetDamage(10f, false);
        enemy.GetDamage(10f, false);
        Assert.Equal(new[] { "Damage", "Damage", "Die" }, enemy.calls);

        enemy.calls.Clear();
        enemy.SetHitPoints(900f);
        // With 900 hit points set, a team change still reaches both the damage and death hooks.
        enemy.OnTeamChanged(false);
        Assert.Equal(new[] { "Damage", "Die" }, enemy.calls);
    }

    [Fact]
    public void EnemyBaseMeasuresItsTargetAgainstTheAttackRangeAndKeepsItsDetectDistance()
    {
        EnemyBase enemy = new GameObject().AddComponent<EnemyBase>();
        Transform target = new GameObject().transform;
        Host.Set(enemy, "_target", target);
        enemy.SetMinDetectDist(9f);
        enemy.SetMoveSpeed(3f);
        enemy.SetAttackRange(2f);
        Assert.Equal(9f, enemy._minDetectDist);
        target.position = new Vector3(1f, 0f, 1f);
        // The enemy is at the origin. (1,0,1) is about 1.41 away, inside the range of 2, and
        // (2,0,1) is about 2.24 away, outside it.
        Assert.True(enemy.IsTargetInRange);
        target.position = new Vector3(2f, 0f, 1f);
        Assert.False(enemy.IsTargetInRange);
    }

    [Fact]
    public void NestedDictionaryFindsNestedEntriesAndAddsMissingOuterKeys()
    {
        NestedDictionary<string, int, string> names = new NestedDictionary<string, int, string>();
        Assert.False(names.HasNestedEntry("team", 1));
        // Reading a missing outer key adds an empty inner dictionary and returns it. Later reads
        // return that same instance.
        Dictionary<int, string> team = names["team"];
        Assert.Empty(team);
        team[1] = "red";
        Assert.Same(team, names["team"]);
        Assert.True(names.HasNestedEntry("team", 1));
        Assert.False(names.HasNestedEntry("team", 2));
    }
}
