/*
 * Component that passes Unity's Start, Update, OnEnable and OnDisable on to virtual hooks, and
 * holds enemy stats set through setter methods. Damage goes from GetDamage, which subtracts hit
 * points and calls OnGetDamage. The default OnGetDamage calls OnDie once hit points are zero or
 * below. Apart from OnGetDamage and OnTeamChanged, every hook is empty here. IsTargetInRange
 * compares the distance to _target with _attackRange, so it stays false until a target is
 * assigned.
 */
using UnityEngine;

public class EnemyBase : MonoBehaviour
{
    [SerializeField]
    public Transform BloodPoint;

    [SerializeField]
    public BloodType BloodType;

    /// <summary>
    /// Starts at zero unless SetHitPoints is called, and GetDamage ignores all damage while it is
    /// at or below zero.
    /// </summary>
    protected float _hitPoints;

    [SerializeField]
    public float _minDetectDist;

    public int Team;

    [SerializeField]
    protected Transform _target;

    protected bool _isTargetLocked;

    [SerializeField]
    protected EnemyBase _targetEnemyBase;

    protected bool _isDead;

    protected float _moveSpeed;

    protected float _attackRange;

    public void SetHitPoints(float value)
    {
        this._hitPoints = value;
    }

    private void Start()
    {
        this.OnStart();
    }

    public void SetMoveSpeed(float value)
    {
        this._moveSpeed = value;
    }

    public virtual void OnSpawn()
    {
    }

    public bool IsTargetInRange
    {
        get
        {
            return this._target != null && Vector3.Distance(base.transform.position, this._target.position) <= this._attackRange;
        }
    }

    public bool IsDead
    {
        get
        {
            return this._isDead;
        }
    }

    private void OnEnable()
    {
        this.OnEnableOverride();
    }

    public virtual void OnGetDamage(bool fromThrownWeapon)
    {
        // Also true for a hit that overshoots, e.g. 10 hit points minus 15 damage leaves -5, which
        // still triggers OnDie with the thrown-weapon flag as its instant argument.
        if (this._hitPoints <= 0f)
        {
            this.OnDie(fromThrownWeapon);
        }
    }

    public virtual void OnHitReact()
    {
    }

    public virtual void OnDisableOverride()
    {
    }

    /// <summary>
    /// Damage lands only while _hitPoints is above zero. Later hits are ignored, so a kill goes
    /// through OnGetDamage once until the value is raised again.
    /// </summary>
    public void GetDamage(float value, bool fromThrownWeapon)
    {
        if (this._hitPoints > 0f)
        {
            this._hitPoints -= value;
            this.OnGetDamage(fromThrownWeapon);
        }
    }

    public void SetMinDetectDist(float value)
    {
        this._minDetectDist = value;
    }

    private void OnDisable()
    {
        this.OnDisableOverride();
    }

    public virtual void OnUpdate()
    {
    }

    public virtual void OnEnableOverride()
    {
    }

    public virtual void OnTargetLost()
    {
    }

    public virtual void OnStart()
    {
    }

    public virtual void OnAttack()
    {
    }

    private void Update()
    {
        this.OnUpdate();
    }

    public void SetAttackRange(float value)
    {
        this._attackRange = value;
    }

    public virtual void OnDie(bool instant)
    {
    }

    public virtual void OnStun()
    {
    }

    public virtual void OnRecover()
    {
    }

    public virtual void OnSetAlert(bool alert)
    {
    }

    public virtual void OnReset()
    {
    }

    public virtual void CreateRagdoll()
    {
    }

    public virtual void OnBloodChanged(bool flag)
    {
    }

    public virtual void OnTeamChanged(bool flag)
    {
        // Deals 900 damage and passes flag as the thrown-weapon argument; this has an effect only
        // while hit points are positive.
        this.GetDamage(900f, flag);
    }
}
