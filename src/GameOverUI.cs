/*
 * Holds Inspector-assigned references to game-over text elements: seconds, high score, new record,
 * levels.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverUI : MonoBehaviour
{
	private void OnEnable()
	{
	}

	private void Update()
	{
	}

	[SerializeField]
	private Text _secondsAmountText;

	[SerializeField]
	private Text _highScoreText;

	/// <summary>
	/// A GameObject rather than Text, so it can be toggled with SetActive.
	/// </summary>
	[SerializeField]
	private GameObject _newRecordText;

	[SerializeField]
	private Text _playLevelsText;
}
