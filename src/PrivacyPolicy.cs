using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Public parameterless methods below can be bound to buttons and toggles in the Inspector; those
/// bindings are stored by method name, so renaming one unhooks it without error.
/// </summary>
public class PrivacyPolicy : MonoBehaviour
{
	/// <summary>
	/// Keys for saved consent choices; changing a string means choices already saved under the old
	/// key are no longer found.
	/// </summary>
	private const string AgreedPolicyKey = "AGREED_POLICY";

	private const string AgreedStartPolicyKey = "AGREED_START_POLICY";

	private const string OptOutToggleKey = "OPT_OUT_TOGGLE";

	/// <summary>
	/// Assigned in the Inspector; renaming a serialized field drops its assigned reference in
	/// existing scenes and prefabs.
	/// </summary>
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
	/// Static, so it is shared by every instance and survives scene loads, but lives only in memory
	/// for the current run.
	/// </summary>
	public static bool TempAgreedPolicy;

	/// <summary>
	/// Shared across scenes; a destroyed component left here still compares equal to null under
	/// Unity's overloaded equality.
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

	/// <summary>
	/// Unity calls this once, after Awake has run on the scene's enabled objects and before this
	/// component's first Update.
	/// </summary>
	private void Start()
	{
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
	}

	public void OpenPolicyUI()
	{
	}

	public void ClosePolicyUI()
	{
	}

	public void ShowStartPolicy()
	{
	}

	public void HideStartPolicy()
	{
	}

	public void UpdateStartPolicyUI()
	{
	}

	public void EnableAcceptButton()
	{
	}

	public void DisableAcceptButton()
	{
	}

	public void OnStartToggleChanged()
	{
	}

	public void OnOptOutToggleChanged()
	{
	}

	public void OnButtonLinks()
	{
	}

	public void ShowBanner()
	{
	}

	public bool IsPolicyActive()
	{
		return default(bool);
	}

	public bool HasAcceptedPolicy()
	{
		return default(bool);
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

	public static void ResetAllPolicyFlags()
	{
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

	/// <summary>
	/// An explicit static constructor makes static fields initialize just before the type is first
	/// used, not earlier.
	/// </summary>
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
		return default(bool);
	}

	public void ShowOptOutPrompt()
	{
	}

	public void ShowLinkButtons()
	{
	}

	public bool IsUIActive()
	{
		return default(bool);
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
		return default(bool);
	}

	public static void AgreePolicyReset()
	{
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
		return default(bool);
	}

	public void OnClickAcceptStartPolicy()
	{
	}

	public bool IsStartPolicyAccepted()
	{
		return default(bool);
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
	}

	public void ShowBannerNotice()
	{
	}

	public void ClosePolicyGUI()
	{
	}

	public void AgreePolicy()
	{
	}

	public void ButtonFlurryPrivacyPolicy()
	{
	}

	public void ShowFlurryNotice()
	{
	}
}
