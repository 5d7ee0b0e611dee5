/*
 * Drives an enemy stickman each frame. OnUpdate runs the base update, a one-time Setup, then
 * LateTick, which performs the chase-and-attack step through the swappable _updateAction. Chasing
 * points the NavMeshAgent at _target, or at _targetEnemyBase when _target is null, and plays the
 * run animation. Attacking starts a coroutine that tries one shot, waits a frame and resumes the
 * chase, and the _isAttacking flag keeps these coroutines from overlapping. Only thrown-weapon
 * hits deal damage, and once health drops to zero or below the enemy disables its agent and hit
 * zone and marks itself dead, which stops the per-frame step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Create;
using Core;
using Random = UnityEngine.Random;

public class EnemyStickman : EnemyBase {
    [SerializeField] private NavMeshAgent _agent;
    [SerializeField] private float _playerRadiusShoot;
    private float _shootTimer;
    
    [SerializeField] private Animation _characterAnimationTop;
    
    private const string ShootAnimation = "Shoot";
    private const string RunAnimation = "Run";
    private const string IdleAnimation = "Idle";
    private const string JumpStartAnimation = "JumpStart";

    /// <summary>
    /// Invoked by every LateTick after ChaseAndAttack. The constructor and OnReset both set it to
    /// DefaultUpdate.
    /// </summary>
    private System.Action _updateAction;
    [SerializeField] private FirearmType _weapon;
    [SerializeField] private StickmanWeaponsView _weaponsView;
    [SerializeField] private bool _canSeeTarget;
    private float _targetCheckTimer;
    [SerializeField] private StickmanSounds _sounds;
    [SerializeField] private Transform _weaponDropPos;
    [SerializeField] private Transform _enemyHitZone;
    /// <summary>
    /// Lets Setup do its work only once, even though OnUpdate calls it every frame.
    /// </summary>
    private bool _initialized;

    [SerializeField] private Animator _friendSpeechAnimator;
    private float _speechTimer;

    /// <summary>
    /// Filled by Init during the first Setup, so it stays null until the first OnUpdate.
    /// </summary>
    public Dictionary<FirearmType, LocalizedText> WeaponsAnimationDictionary;
    [SerializeField] private Renderer _headRenderer;

    /// <summary>
    /// Copied into _health by RestoreHealth.
    /// </summary>
    [SerializeField] private int FBDJPKAOMGF;
    /// <summary>
    /// Starts at 0 and is only filled by RestoreHealth through OnReset, so IsAlive returns false
    /// until a reset has run.
    /// </summary>
    private int _health;
    private bool _isChasing;
    /// <summary>
    /// True while AttackRoutine waits out its frame. It blocks new attack coroutines and makes
    /// ResumeChase do nothing.
    /// </summary>
    private bool _isAttacking;
    private bool GGPHDGBIBKA;
    private bool _isBusy;
    private bool PIJKCMGDGEF;
    private bool JACGNLPNKJP;
    private bool LBKDOLKFAKE;
    [SerializeField] private GameObject CCHOEIMIOLH;
    private Action<float> BIPCJJPAECA;
    private float ASOPLJIIKOO;
    private int _usedMedikits;
    private ACPGJHNFKFI JJHJMMMPNOK;
    private CHPGEMDEODP CJELNAGBIGF;
    private Transform JBKHEJCJFPN;
    private float AKAACCINIDN;

    private void Setup() {
        // The flag is set before any of the work below, so a repeat call returns immediately.
        if (this._initialized)
        {
            return;
        }
        this._initialized = true;
        this._weaponsView.Init(_weapon);
        if (this._canSeeTarget) {
            this.CheckTarget();
        }
        if (this._sounds != null) {
            this._sounds.Init();
        }
        this.Init();
    }

    private void TryShoot() {
        // A shot needs three things: a real weapon type, a weapon the view reports as available,
        // and GGPHDGBIBKA being false.
        if (this._weaponsView.ResourceType == FirearmType.NoneWeapon || !this._weaponsView.IsAvialable()) {
            return;
        }
        if (this.GGPHDGBIBKA) {
            return;
        }
        this.Shoot();
    }

    private void HandleIdle() {
         
    }


    public string DisplayName {
        get {
            return EHHBLDCFIDC.HMLIEAHKNMA;
        }
    }
    public override void OnUpdate() {
        // The base update runs first, then the lazy setup, and only after that the
        // chase-and-attack step.
        base.OnUpdate();
        this.Setup();
        this.LateTick();
    }

    private void CheckTarget() {
    }

    private void Shoot() {
        this._characterAnimationTop.Play(ShootAnimation);
    }
    

    public override void OnSetAlert(bool alert) {
        return;
    }

    public override void OnGetDamage(bool fromThrownWeapon) {
        // Hits from anything other than a thrown weapon are ignored entirely.
        if (!fromThrownWeapon)
        {
            return;
        }
        // The storage key is a prefix followed by the integer value of FirearmType.ThrowWeapon.
        float playersThrowWeaponDamage =
            ES3.Load<float>(AGHAPLONDLP.GJEMJIIIEJE + ((int)FirearmType.ThrowWeapon).ToString());

        // The float is truncated, so a stored 12.7 removes 12 points: health 30 becomes 18, and
        // the enemy is still alive.
        this._health -= (int)playersThrowWeaponDamage;
        if (!this.IsAlive()) {
            this.Die();
        }
    }

    public void ShootStop() {
    }

    public override void CreateRagdoll() {
    }

    private void UpdateView() {
    }

    public void OnPlayersFriendlySpeech() {
        if (this._friendSpeechAnimator != null) {
            this._friendSpeechAnimator.SetTrigger("Run");
        }
    }

    private void Revive() {
    }

    private void RestoreHealth() {
        this._health = this.FBDJPKAOMGF;
    }

    private void ResetState() {
        // Restores a fresh fight state: chasing off, full health, CCHOEIMIOLH shown, a no-op
        // callback, and both counters at zero.
        this._isChasing = false;
        this.RestoreHealth();
        this.CCHOEIMIOLH.SetActive(true);
        this.BIPCJJPAECA = ((value) => {
        });
        this.ASOPLJIIKOO = 0f;
        this._usedMedikits = 0;
    }

    private void UpdateAnimation() {
    }

    private void UpdateWeapon() {
    }

    public override void OnDisableOverride() {
        if (_sounds != null)
            _sounds.SetEnemyVisible(false);
    }

    public void PauseFiring() {
        
    }

    /// <summary>
    /// With the default action this calls ChaseAndAttack twice per tick, once here and once inside
    /// DefaultUpdate.
    /// </summary>
    private void LateTick() {
        this.ChaseAndAttack();
        this._updateAction();
    }

    public override void OnReset() {
        // The default action is restored before the state reset, so the next LateTick runs the
        // normal step.
        _updateAction = this.DefaultUpdate;
        this.ResetState();
    }

    private void DefaultUpdate() {
        this.ChaseAndAttack();
    }

    public EnemyStickman()
    {
        // Set here so LateTick has an action to call even if OnReset never runs.
        this._updateAction = this.DefaultUpdate;
    }
    private void MoveToTarget() {
        // The agent is re-enabled on every call, including the early returns below, and this
        // undoes the disabling done in Deactivate.
        _agent.enabled = true;
        if (this._targetEnemyBase == null && this._target == null || this._target != null && this._target.IsDead())
        {
            return;
        }
        // Without _isChasing the agent keeps its previous stopped state and destination.
        if (this._isChasing)
        {
            this._agent.isStopped = false;
            // Prefers _target and falls back to _targetEnemyBase when _target is null.
            this._agent.destination = this._target?.transform.position ?? this._targetEnemyBase.transform.position;
            this._characterAnimationTop.Play(RunAnimation);
        }
    }
    
    public override void OnDie(bool instant) {
        // The instant argument makes no difference here: both paths only deactivate.
        this.Deactivate();
    }

    private void Init() {
        this.WeaponsAnimationDictionary = new Dictionary<FirearmType, LocalizedText>() {
            {
                FirearmType.NoneWeapon,
                LocalizedText.AMCFOGPBNEF
            },
            {
                FirearmType.RifleWeapon,
                LocalizedText.KPOLOEOJHLE
            },
            {
                FirearmType.GrenadeWeapon,
                LocalizedText.JCLMOIAPLIG
            },
            {
                FirearmType.MinigunWeapon,
                LocalizedText.KPOLOEOJHLE
            }
        };
        
    }

    private void AttackTarget() {
        // Attacks are skipped when _target is dead and there is no _targetEnemyBase to fall back
        // on.
        if (this._target.IsDead() && this._targetEnemyBase == null)
        {
            return;
        }
        // ChaseAndAttack runs twice per tick, so the second call in a frame lands here once the
        // first has started a coroutine and returns.
        if (this._isAttacking)
        {
            return;
        }
        StartCoroutine(this.AttackRoutine(this._target != null, this._target));
    }

    private void StopMoving() {
        this._agent.isStopped = true;
    }

    private void ResumeChase() {
        // Skipped while an attack is still running, so a late call cannot restart chasing in the
        // middle of an attack.
        if (!this._isAttacking) {
            this._isChasing = true;
            MoveToTarget();
            this.DOMIKPLFPBO();
        }
    }

    public void EnableHitZone() {
        // Turns chasing on and moves toward the target immediately instead of waiting for the next
        // frame.
        this._isChasing = true;
        MoveToTarget();
    }

    public void DisableHitZone() {
        // The object is reactivated first so the calls below run on an active enemy. Chasing then
        // stops and the agent halts in place.
        if (!base.gameObject.activeSelf) {
            base.gameObject.SetActive(true);
        }
        EJGNHDOCHNB(ANIGLJCMGDK.GAIELOCCAPJ);
        _isChasing = false;
        StopMoving();
        if (_sounds != null)
            _sounds.SetEnemyVisible(true);
    }

    private bool IsBusy() {
        return this._isBusy;
    }

    public string GetLabel() {
        return DEGBJHFFPFC.KKLGLHBLEHN;
    }

    public override void OnStart() {
        base.OnStart();
        // Puts the weapon drop point back at its parent's origin.
        this._weaponDropPos.localPosition = Vector3.zero;
        EJGNHDOCHNB(AKNGINCGMJF.EJCLIEMAFCK);
    }

    private void Deactivate() {
        // Turns off movement and the hit-zone collider and clears the target references. SetDead
        // then makes ChaseAndAttack return early from now on.
        _agent.enabled = false;
        this.PIJKCMGDGEF = false;
        this.JACGNLPNKJP = false;
        this.LBKDOLKFAKE = false;
        this._enemyHitZone.GetComponent<Collider>().enabled = false;
        this.JJHJMMMPNOK = ACPGJHNFKFI.LLLHIMGJPEA;
        this.CJELNAGBIGF = CHPGEMDEODP.BIGPPMJDPDL;
        this.JBKHEJCJFPN = null;
        this.AKAACCINIDN = 15000f;
        SetDead(true);
    }

    private void SetDead(bool dead) {
        this._isDead = dead;
    }

    /// <summary>
    /// Alive while health is above zero.
    /// </summary>
    private bool IsAlive() {
        return this._health > 0;
    }

    private void Die() {
        this.OnDie(false);
    }

    /// <summary>
    /// The frame's step: chase, then attack, until dead.
    /// </summary>
    private void ChaseAndAttack() {
        if (this._isDead) {
            return;
        }
        this.MoveToTarget();
        this.AttackTarget();
    }

    /// <summary>
    /// The attack: one shot, then the chase resumes a frame later.
    /// </summary>
    private System.Collections.IEnumerator AttackRoutine(bool hasTarget, Transform target) {
        // The flag is raised before shooting so that AttackTarget calls during the wait are
        // rejected.
        this._isAttacking = true;
        this.TryShoot();
        // Suspends for exactly one frame before the chase resumes.
        yield return null;
        this._isAttacking = false;
        this.ResumeChase();
    }

    private void DOMIKPLFPBO() {
    }

    private void EJGNHDOCHNB(ANIGLJCMGDK state) {
    }

    private void EJGNHDOCHNB(AKNGINCGMJF state) {
    }
}
