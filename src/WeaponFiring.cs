/// <summary>
/// Unity component holding a weapon's firearm type and Inspector-assigned references to its shell
/// particle system, firing-effect object and audio source, with public boolean setters for aiming,
/// safety, ammunition, stance and feedback options.
/// </summary>
public class WeaponFiring : UnityEngine.MonoBehaviour {
	/// <summary>
	/// SerializeField lets Unity keep these private references and show them in the Inspector, so
	/// they are assigned on the scene object or prefab rather than from other scripts.
	/// </summary>
	[UnityEngine.SerializeField]
	private UnityEngine.ParticleSystem _shells;
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject _firingEffect;
	[UnityEngine.SerializeField]
	private UnityEngine.AudioSource _audio;
	/// <summary>
	/// Being public, this field can be set from the Inspector or by other scripts.
	/// </summary>
	public FirearmType WeaponType;
	private float _lastFireTime;
	private System.Action _onFired;
	public void SetAimingMode(bool value) {
	}
	public void SetSafetyLock(bool value) {
	}
	public void SetSilencerState(bool value) {
	}
	public void SetTriggerHeld(bool value) {
	}
	public void SetScopeActive(bool value) {
	}
	public void SetLaserSight(bool value) {
	}
	public void SetReloading(bool value) {
	}
	public void SetAutoFire(bool value) {
	}
	public void SetBipodDeployed(bool value) {
	}
	public void SetSuppressed(bool value) {
	}
	public void SetChambered(bool value) {
	}
	public void SetLoaded(bool value) {
	}
	public void SetAimAssist(bool value) {
	}
	public void SetOverheated(bool value) {
	}
	public void SetCrosshairVisible(bool value) {
	}
	public void SetFlashlight(bool value) {
	}
	public void SetHoldingBreath(bool value) {
	}
	public void SetProneStance(bool value) {
	}
	/// <summary>
	/// Unity calls Update once per frame while the component is enabled.
	/// </summary>
	private void Update() {
	}
	public void SetAutomaticMode(bool value) {
	}
	public void SetRangeFinder(bool value) {
	}
	public void SetAdsBlur(bool value) {
	}
	public void SetFiringEnabled(bool value) {
	}
	public void SetInfiniteAmmo(bool value) {
	}
	public void SetGripEngaged(bool value) {
	}
	public void SetFiringLocked(bool value) {
	}
	public void SetCursorLocked(bool value) {
	}
	/// <summary>
	/// Unity calls Start once, before the first Update on this component.
	/// </summary>
	private void Start() {
	}
	public void SetAudioMuted(bool value) {
	}
	public void SetHapticsEnabled(bool value) {
	}
	public void SetRecoilEnabled(bool value) {
	}
	public void SetScopeZoomed(bool value) {
	}
}
