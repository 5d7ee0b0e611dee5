/*
 * xUnit tests of EnemyStickman running in the host. The constructor clears the shared scene and
 * builds a stickman with a rifle, a grenade, a hit zone and a player at (5, 0, 3). It sets the
 * stickman's serialized fields by name and calls OnReset. Each test then runs Host.Frame or calls
 * the stickman directly, and reads the agent, the Animation clip list, the collider and private
 * fields through Host.Get. Damage from thrown hits comes from the ES3 save file on disk, which all
 * tests share, so each thrown-hit test saves its own value first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core;
using Create;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class EnemyStickmanTests
{
    private readonly GameObject body;
    private readonly GameObject player;
    private readonly GameObject rifle;
    private readonly GameObject grenade;
    private readonly NavMeshAgent agent;
    private readonly Animation top;
    private readonly StickmanSounds sounds;
    private readonly GameObject hitZone;
    private readonly GameObject head;
    private readonly Transform weaponDrop;
    private readonly EnemyStickman stickman;

    public EnemyStickmanTests()
    {
        Host.Clear();
        this.body = new GameObject("Stickman");
        this.player = new GameObject("Player");
        this.rifle = new GameObject("Rifle");
        this.grenade = new GameObject("Grenade");
        this.hitZone = new GameObject("HitZone");
        this.head = new GameObject("Head");
        this.weaponDrop = new GameObject("WeaponDrop").transform;
        this.player.transform.position = new Vector3(5f, 0f, 3f);
        this.agent = this.body.AddComponent<NavMeshAgent>();
        this.top = this.body.AddComponent<Animation>();
        this.sounds = this.body.AddComponent<StickmanSounds>();
        this.hitZone.AddComponent<Collider>();
        // Set away from zero, so the first frame's reset of the drop point can be seen.
        this.weaponDrop.localPosition = new Vector3(1f, 1f, 1f);
        WeaponFiring rifleWeapon = this.rifle.AddComponent<WeaponFiring>();
        rifleWeapon.WeaponType = FirearmType.RifleWeapon;
        WeaponFiring grenadeWeapon = this.grenade.AddComponent<WeaponFiring>();
        grenadeWeapon.WeaponType = FirearmType.GrenadeWeapon;
        StickmanWeaponsView weapons = this.body.AddComponent<StickmanWeaponsView>();
        // The two weapons have different types, so Init can be checked to show one and hide the
        // other.
        Host.Set(weapons, "_weapons", new[] { rifleWeapon, grenadeWeapon });
        this.stickman = this.body.AddComponent<EnemyStickman>();
        Host.Set(this.stickman, "_agent", this.agent);
        Host.Set(this.stickman, "_characterAnimationTop", this.top);
        Host.Set(this.stickman, "_weapon", FirearmType.RifleWeapon);
        Host.Set(this.stickman, "_weaponsView", weapons);
        Host.Set(this.stickman, "_sounds", this.sounds);
        Host.Set(this.stickman, "_weaponDropPos", this.weaponDrop);
        Host.Set(this.stickman, "_enemyHitZone", this.hitZone.transform);
        Host.Set(this.stickman, "_target", this.player.transform);
        Host.Set(this.stickman, "FBDJPKAOMGF", 10);
        Host.Set(this.stickman, "CCHOEIMIOLH", this.head);
        this.stickman.OnReset();
    }

    /// <summary>
    /// Shots are counted as "Shoot" entries in the top Animation's played list.
    /// </summary>
    private int Shots()
    {
        return this.top.played.Count(clip => clip == "Shoot");
    }

    [Fact]
    public void FirstFrameSetsUpWeaponsSoundsAndAnimationNames()
    {
        Host.Frame(0.1f);
        // After the first frame the drop point is at zero, only the rifle is shown, matching
        // _weapon, and the enemy is marked visible.
        Assert.Equal(Vector3.zero, this.weaponDrop.localPosition);
        Assert.True(this.rifle.activeSelf);
        Assert.False(this.grenade.activeSelf);
        Assert.True(this.sounds.IsEnemyVisible);
        Assert.Equal(LocalizedText.KPOLOEOJHLE, this.stickman.WeaponsAnimationDictionary[FirearmType.MinigunWeapon]);
    }

    [Fact]
    public void ChaseRunsToTheTargetOrTheFallbackEnemyAndNeverToADeadOne()
    {
        this.stickman.EnableHitZone();
        Host.Frame(0.1f);
        Assert.Equal(this.player.transform.position, this.agent.destination);
        Assert.False(this.agent.isStopped);
        Assert.Contains("Run", this.top.played);

        EnemyBase fallback = new GameObject("Fallback").AddComponent<EnemyBase>();
        fallback.transform.position = new Vector3(-2f, 0f, 0f);
        // With no _target set, the chase falls back to _targetEnemyBase, which stands here at (-2,
        // 0, 0).
        Host.Set(this.stickman, "_target", null);
        Host.Set(this.stickman, "_targetEnemyBase", fallback);
        Host.Frame(0.1f);
        Assert.Equal(fallback.transform.position, this.agent.destination);

        Host.Set(fallback, "_isDead", true);
        Host.Set(this.stickman, "_target", fallback.transform);
        // The destination is zeroed first, so the assert below proves the frame wrote no
        // destination toward a dead target.
        this.agent.destination = Vector3.zero;
        Host.Frame(0.1f);
        Assert.Equal(Vector3.zero, this.agent.destination);
    }

    [Fact]
    public void DisableHitZoneShowsTheStickmanAndStopsItsChase()
    {
        Host.Frame(0.1f);
        this.stickman.EnableHitZone();
        // Deactivating the body sends OnDisable to its scripts and drops their coroutines, after
        // which the sounds should report the enemy as hidden.
        this.body.SetActive(false);
        Assert.False(this.sounds.IsEnemyVisible);
        this.stickman.DisableHitZone();
        Assert.True(this.body.activeSelf);
        Assert.True(this.agent.isStopped);
        Assert.True(this.sounds.IsEnemyVisible);
        this.agent.destination = Vector3.zero;
        // Called directly, without a frame, to show that a stopped chase no longer moves the
        // destination.
        this.stickman.OnUpdate();
        Assert.Equal(Vector3.zero, this.agent.destination);
    }

    [Fact]
    public void AttackShootsOnceAtATimeThenResumesTheChase()
    {
        Host.Frame(0.1f);
        // One shot per frame: 1 after the first frame and 2 after the second, with the chase
        // target kept in between.
        Assert.Equal(1, this.Shots());
        Assert.Equal(this.player.transform.position, this.agent.destination);
        Host.Frame(0.1f);
        Assert.Equal(2, this.Shots());
    }

    /// <summary>
    /// Neither type has a WeaponFiring in the view's array, which holds only the rifle and the
    /// grenade, so IsAvialable finds no match.
    /// </summary>
    [Theory]
    [InlineData(FirearmType.NoneWeapon)]
    [InlineData(FirearmType.MinigunWeapon)]
    public void AttackFiresNothingWithoutAHeldWeapon(FirearmType weapon)
    {
        Host.Set(this.stickman, "_weapon", weapon);
        Host.Frame(0.1f);
        Assert.Equal(0, this.Shots());
    }

    [Fact]
    public void ThrownHitsTakeTheSavedDamageUntilTheStickmanDies()
    {
        // ThrowWeapon is 4, so the key is the prefix followed by "4"; ES3.Save stores 3.9 as the
        // text 3.9.
        ES3.Save(AGHAPLONDLP.GJEMJIIIEJE + ((int)FirearmType.ThrowWeapon).ToString(), 3.9f);
        this.stickman.SetHitPoints(100f);
        this.stickman.GetDamage(1f, false);
        Assert.Equal(10, Host.Get<int>(this.stickman, "_health"));
        for (int hit = 0; hit < 3; hit++)
        {
            this.stickman.GetDamage(1f, true);
        }
        // Each thrown hit takes 3 of the saved 3.9, so 10 - 3 * 3 = 1 and the stickman is still
        // alive.
        Assert.Equal(1, Host.Get<int>(this.stickman, "_health"));
        Assert.False(this.body.transform.IsDead());

        // The hit zone is turned on first, so the killing hit can be seen to switch the collider
        // off.
        this.stickman.EnableHitZone();
        this.stickman.GetDamage(1f, true);
        Assert.True(this.body.transform.IsDead());
        Assert.False(this.agent.enabled);
        Assert.False(this.hitZone.GetComponent<Collider>().enabled);
        // Cleared so the frame below proves that a dead stickman plays no clips and keeps its
        // agent off.
        this.top.played.Clear();
        Host.Frame(0.1f);
        Assert.Empty(this.top.played);
        Assert.False(this.agent.enabled);
    }

    [Fact]
    public void ThrownHitWithoutSavedDamageThrows()
    {
        // Without the file, ES3.Load finds no key and throws KeyNotFoundException, which the
        // thrown hit passes on.
        File.Delete("SaveFile.es3");
        this.stickman.SetHitPoints(100f);
        Assert.Throws<KeyNotFoundException>(() => this.stickman.GetDamage(1f, true));
    }

    [Fact]
    public void ResetRestoresHealthAndStateAndStopsTheChase()
    {
        ES3.Save(AGHAPLONDLP.GJEMJIIIEJE + ((int)FirearmType.ThrowWeapon).ToString(), 4f);
        this.stickman.SetHitPoints(100f);
        // One thrown hit lowers health and the head is then hidden, so OnReset has to undo both.
        this.stickman.GetDamage(1f, true);
        this.head.SetActive(false);
        this.stickman.EnableHitZone();
        this.stickman.OnReset();
        Assert.Equal(10, Host.Get<int>(this.stickman, "_health"));
        Assert.True(this.head.activeSelf);
        Assert.False(Host.Get<bool>(this.stickman, "_isChasing"));
    }

    [Fact]
    public void FriendlySpeechAndNamesUseTheirOwnValues()
    {
        Animator speech = this.body.AddComponent<Animator>();
        Host.Set(this.stickman, "_friendSpeechAnimator", speech);
        this.stickman.OnPlayersFriendlySpeech();
        // The speech trigger is "Run", and the two names are compared with the Core strings
        // exactly as they are stored.
        Assert.Equal("Run", speech.lastTrigger);
        Assert.Equal(EHHBLDCFIDC.HMLIEAHKNMA, this.stickman.DisplayName);
        Assert.Equal(DEGBJHFFPFC.KKLGLHBLEHN, this.stickman.GetLabel());
    }
}
