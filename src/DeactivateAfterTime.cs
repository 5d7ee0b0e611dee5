/*
 * Counts down _deactivateTime seconds from each enable, then deactivates its GameObject;
 * re-enabling restarts the countdown from the full time.
 */
using UnityEngine;

public class DeactivateAfterTime : MonoBehaviour
{
    [SerializeField]
    private float _deactivateTime;

    [SerializeField]
    private float _timer;

    private void OnEnable()
    {
        this._timer = this._deactivateTime;
    }

    private void Update()
    {
        this._timer -= Time.deltaTime;
        if (this._timer <= 0f)
        {
            base.gameObject.SetActive(false);
        }
    }
}
