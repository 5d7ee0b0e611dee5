/*
 * Unity component that gates the start of play behind a start-policy screen and keeps consent
 * choices in PlayerPrefs as 0/1 integers. Start publishes the instance and calls
 * UpdateStartPolicyUI, which shows either team selection or the policy screen with its accept
 * button disabled. Ticking the toggle enables the button, and accepting saves the flag and moves
 * on to team selection. A separate general agreement pairs a saved key with a session-only static
 * flag, and the static reset methods delete the saved keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrivacyPolicy : MonoBehaviour
{
	/// <summary>
	/// Set to 1 by AgreePolicy; HasAcceptedPolicy treats a missing key or any other value as not
	/// agreed.
	/// </summary>
	private const string AgreedPolicyKey = "AGREED_POLICY";

	/// <summary>
	/// Set to 1 by OnClickAcceptStartPolicy and read at Start to choose between the policy screen
	/// and team selection.
	/// </summary>
	private const string AgreedStartPolicyKey = "AGREED_START_POLICY";

	/// <summary>
	/// Mirrors the opt-out toggle as 1 or 0; IsOptedOut reads a missing key as 0.
	/// </summary>
	private const string OptOutToggleKey = "OPT_OUT_TOGGLE";

	[SerializeField]
	private GameObject _mainText;

	[SerializeField]
	private GameObject _policyLinks;

	[SerializeField]
	private GameObject _UI;

	[SerializeField]
	private GameObject _UIBanner;

	[SerializeField]
	private GameObject _startPolicy;

	/// <summary>
	/// Session-only agreement that HasAcceptedPolicy accepts even when nothing was saved;
	/// AgreePolicyReset clears it.
	/// </summary>
	public static bool TempAgreedPolicy;

	/// <summary>
	/// Assigned in Start, not Awake; with several instances, the last one to start is kept.
	/// </summary>
	public static PrivacyPolicy Instance;

	[SerializeField]
	private GameObject _startPolicyArrowA;

	[SerializeField]
	private GameObject _startPolicyArrowB;

	[SerializeField]
	private Toggle _startPolicyToggle;

	[SerializeField]
	private Button _acceptStartPolicyButton;

	[SerializeField]
	private Toggle _optOutToggle;

	/// <summary>
	/// Dims the accept button together with its interactable flag: alpha 1 when enabled, 0.5 when
	/// disabled.
	/// </summary>
	[SerializeField]
	private CanvasGroup _acceptStartPolicyButtonCanvasGroup;

	[SerializeField]
	private GameObject _selectTeamUI;

	public void ShowSettingsPanel()
	{
	}

	public void HideSettingsPanel()
	{
	}

	public void ToggleSettingsPanel()
	{
	}

	private void Start()
	{
		Instance = this;
		this.UpdateStartPolicyUI();
	}

	public void ShowRegionPrompt()
	{
	}

	public void ShowMainText()
	{
	}

	public void ShowCanvasFade()
	{
	}

	public void HideCanvas()
	{
	}

	public void ShowPolicyLinks()
	{
	}

	public void HidePolicyLinks()
	{
	}

	public void ShowSelectTeam()
	{
		this._selectTeamUI.SetActive(true);
	}

	public void OpenPolicyUI()
	{
	}

	public void ClosePolicyUI()
	{
	}

	public void ShowStartPolicy()
	{
		this._startPolicy.SetActive(true);
		this._startPolicyArrowA.SetActive(true);
		this._startPolicyArrowB.SetActive(true);
		// The button is disabled each time this screen opens and stays so until
		// OnStartToggleChanged runs with the toggle on, even if the toggle was already ticked.
		this.DisableAcceptButton();
	}

	public void HideStartPolicy()
	{
		this._startPolicy.SetActive(false);
		this._startPolicyArrowA.SetActive(false);
		this._startPolicyArrowB.SetActive(false);
	}

	/// <summary>
	/// A saved start-policy value of 1 hides the policy and opens team selection; a missing key or
	/// any other value shows the policy.
	/// </summary>
	public void UpdateStartPolicyUI()
	{
		if (this.IsStartPolicyAccepted())
		{
			this.HideStartPolicy();
			this.ShowSelectTeam();
		}
		else
		{
			this.ShowStartPolicy();
		}
	}

	public void EnableAcceptButton()
	{
		this._acceptStartPolicyButton.interactable = true;
		this._acceptStartPolicyButtonCanvasGroup.alpha = 1f;
	}

	public void DisableAcceptButton()
	{
		this._acceptStartPolicyButton.interactable = false;
		this._acceptStartPolicyButtonCanvasGroup.alpha = 0.5f;
	}

	public void OnStartToggleChanged()
	{
		// Keeps the button in step with the toggle in both directions, so unticking after ticking
		// disables it again.
		if (this._startPolicyToggle.isOn)
		{
			this.EnableAcceptButton();
		}
		else
		{
			this.DisableAcceptButton();
		}
	}

	public void OnOptOutToggleChanged()
	{
		// Written without PlayerPrefs.Save, so the value reaches disk at Unity's normal save
		// points, such as application quit.
		PlayerPrefs.SetInt(OptOutToggleKey, this._optOutToggle.isOn ? 1 : 0);
	}

	public void OnButtonLinks()
	{
		this._policyLinks.SetActive(true);
	}

	public void ShowBanner()
	{
	}

	public bool IsPolicyActive()
	{
		return false;
	}

	public bool HasAcceptedPolicy()
	{
		// Either flag is enough, so a session agreement counts even when the saved key is missing.
		return TempAgreedPolicy || PlayerPrefs.GetInt(AgreedPolicyKey, 0) == 1;
	}

	public void OnAcceptClicked()
	{
	}

	public void OnDeclineClicked()
	{
	}

	public void OpenPrivacyUrl()
	{
	}

	/// <summary>
	/// Clears the general agreement in both forms, the start-policy flag and the opt-out choice, so
	/// the next UpdateStartPolicyUI shows the policy screen again.
	/// </summary>
	public static void ResetAllPolicyFlags()
	{
		AgreePolicyReset();
		PlayerPrefs.DeleteKey(AgreedStartPolicyKey);
		PlayerPrefs.DeleteKey(OptOutToggleKey);
	}

	public void ShowOptOutPanel()
	{
	}

	public void HideOptOutPanel()
	{
	}

	public void SaveOptOutChoice()
	{
	}

	public void ButtonUnityAdsPrivacyPolicy()
	{
	}

	public void ShowUnityAdsConsent()
	{
	}

	static PrivacyPolicy()
	{
	}

	public void OnToggleTrackingOptOut()
	{
	}

	public void ShowTrackingInfo()
	{
	}

	public void OpenTermsLink()
	{
	}

	public void OpenPrivacyLink()
	{
	}

	public void ButtonApplovinPrivacyPolicy()
	{
	}

	public void OnButtonOptOutQuit()
	{
	}

	public bool IsOptedOut()
	{
		return PlayerPrefs.GetInt(OptOutToggleKey, 0) == 1;
	}

	public void ShowOptOutPrompt()
	{
	}

	public void ShowLinkButtons()
	{
	}

	public bool IsUIActive()
	{
		// Uses activeSelf, not activeInHierarchy, so this can be true while a parent object is
		// inactive.
		return this._UI.activeSelf;
	}

	public void ShowPolicyPanel()
	{
	}

	public void HidePolicyPanel()
	{
	}

	public void PlayIntroAnimation()
	{
	}

	public void PlayOutroAnimation()
	{
	}

	public void ButtonVunglePrivacyPolicy()
	{
	}

	public void ShowVungleConsent()
	{
	}

	public void OnConsentChanged()
	{
	}

	public void ShowAdConsentBanner()
	{
	}

	public void HideAdConsentBanner()
	{
	}

	public void ShowGdprPrompt()
	{
	}

	public bool IsGdprRegion()
	{
		return false;
	}

	/// <summary>
	/// Clears the saved key and the session flag together; clearing only one would leave
	/// HasAcceptedPolicy returning true.
	/// </summary>
	public static void AgreePolicyReset()
	{
		PlayerPrefs.DeleteKey(AgreedPolicyKey);
		TempAgreedPolicy = false;
	}

	public void ShowAgreeButton()
	{
	}

	public void HideAgreeButton()
	{
	}

	public void RefreshAgreeState()
	{
	}

	public void ShowCloseButton()
	{
	}

	public void OpenPolicyBannerGUI()
	{
		this._UIBanner.SetActive(true);
	}

	public void ShowBannerTimer()
	{
	}

	public void OnBannerShown()
	{
	}

	public void ApplyBannerStyle()
	{
	}

	public void ShowPolicyToggle()
	{
	}

	public void HidePolicyToggle()
	{
	}

	public void ShowSkipButton()
	{
	}

	public void ButtonChartboostPrivacyPolicy()
	{
	}

	public void ShowChartboostNotice()
	{
	}

	public void ActivatePolicyGUI()
	{
		this._UI.SetActive(true);
	}

	public void ButtonGooglePrivacyPolicy()
	{
	}

	public void ShowGoogleNotice()
	{
	}

	public void HideGoogleNotice()
	{
	}

	public bool IsGoogleNoticeShown()
	{
		return false;
	}

	public void OnClickAcceptStartPolicy()
	{
		// Saved before the screens switch, so a later Start goes straight to team selection.
		PlayerPrefs.SetInt(AgreedStartPolicyKey, 1);
		this.HideStartPolicy();
		this.ShowSelectTeam();
	}

	public bool IsStartPolicyAccepted()
	{
		return PlayerPrefs.GetInt(AgreedStartPolicyKey, 0) == 1;
	}

	public void ShowAcceptedMessage()
	{
	}

	public void ShowAcceptButton()
	{
	}

	public void HideAcceptButton()
	{
	}

	public void ShowDeclineButton()
	{
	}

	public void ShowPolicyLink()
	{
	}

	public void ClosePolicyBannerGUI()
	{
		this._UIBanner.SetActive(false);
	}

	public void ShowBannerNotice()
	{
	}

	public void ClosePolicyGUI()
	{
		this._UI.SetActive(false);
	}

	public void AgreePolicy()
	{
		// Sets the saved and the session flag together, mirroring AgreePolicyReset.
		PlayerPrefs.SetInt(AgreedPolicyKey, 1);
		TempAgreedPolicy = true;
	}

	public void ButtonFlurryPrivacyPolicy()
	{
	}

	public void ShowFlurryNotice()
	{
	}
}
