/*
 * Drives the consent screen through its start screen, the accept toggle, the opt-out and agreement
 * flags, and the banner and links panels. The constructor creates the panels and controls in their
 * starting visibility, and Load wires them into a new PrivacyPolicy. Destroying that policy and
 * calling Load again stands for a later run of the game. ResetAllPolicyFlags runs before each test
 * so saved flags don't carry from one test to the next.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PrivacyPolicyTests
{
    /// <summary>
    /// Panels and controls are kept in fields so a reloaded policy is wired to the same objects and
    /// tests can read their state.
    /// </summary>
    private readonly PrivacyPolicy policy;
    private readonly GameObject startPolicy;
    private readonly GameObject arrow;
    private readonly GameObject selectTeam;
    private readonly GameObject ui;
    private readonly GameObject banner;
    private readonly GameObject links;
    private readonly Toggle startToggle;
    private readonly Toggle optOutToggle;
    private readonly Button accept;
    private readonly CanvasGroup acceptGroup;

    public PrivacyPolicyTests()
    {
        Host.Clear();
        PrivacyPolicy.ResetAllPolicyFlags();
        // The start screen, arrow, team choice and links begin hidden, while the UI root and
        // banner begin shown. Each test checks changes from this layout.
        this.startPolicy = new GameObject("StartPolicy");
        this.startPolicy.SetActive(false);
        this.arrow = new GameObject("Arrow");
        this.arrow.SetActive(false);
        this.selectTeam = new GameObject("SelectTeam");
        this.selectTeam.SetActive(false);
        this.ui = new GameObject("UI");
        this.banner = new GameObject("Banner");
        this.links = new GameObject("Links");
        this.links.SetActive(false);
        this.startToggle = new GameObject("StartToggle").AddComponent<Toggle>();
        this.optOutToggle = new GameObject("OptOut").AddComponent<Toggle>();
        this.accept = new GameObject("Accept").AddComponent<Button>();
        this.acceptGroup = this.accept.gameObject.AddComponent<CanvasGroup>();
        this.policy = this.Load();
    }

    /// <summary>
    /// Loads the consent screen as the scene does, once for each run of the game.
    /// </summary>
    private PrivacyPolicy Load()
    {
        PrivacyPolicy policy = new GameObject("Policy").AddComponent<PrivacyPolicy>();
        Host.Set(policy, "_startPolicy", this.startPolicy);
        Host.Set(policy, "_startPolicyArrowA", this.arrow);
        // The second arrow gets a new object on every load, since no test reads it.
        Host.Set(policy, "_startPolicyArrowB", new GameObject("ArrowB"));
        Host.Set(policy, "_selectTeamUI", this.selectTeam);
        Host.Set(policy, "_UI", this.ui);
        Host.Set(policy, "_UIBanner", this.banner);
        Host.Set(policy, "_policyLinks", this.links);
        Host.Set(policy, "_startPolicyToggle", this.startToggle);
        Host.Set(policy, "_optOutToggle", this.optOutToggle);
        Host.Set(policy, "_acceptStartPolicyButton", this.accept);
        Host.Set(policy, "_acceptStartPolicyButtonCanvasGroup", this.acceptGroup);
        return policy;
    }

    [Fact]
    public void StartShowsTheStartPolicyWithTheAcceptButtonDisabled()
    {
        // After the first frame the component has registered itself as Instance. It shows the
        // start screen with its arrow and a disabled accept button.
        Host.Frame(0.1f);
        Assert.Same(this.policy, PrivacyPolicy.Instance);
        Assert.True(this.startPolicy.activeSelf);
        Assert.True(this.arrow.activeSelf);
        Assert.False(this.accept.interactable);
        Assert.False(this.selectTeam.activeSelf);
    }

    [Fact]
    public void AcceptedStartPolicyIsSavedSoTheNextRunStartsAtTheTeamChoice()
    {
        Host.Frame(0.1f);
        this.policy.OnClickAcceptStartPolicy();
        Assert.False(this.startPolicy.activeSelf);
        Assert.True(this.selectTeam.activeSelf);

        // Destroying the component and restoring the panels to their start state simulates a fresh
        // run. Only the saved acceptance can make the reloaded policy go straight to the team
        // choice.
        Object.Destroy(this.policy.gameObject);
        this.startPolicy.SetActive(true);
        this.selectTeam.SetActive(false);
        // The returned component isn't needed here, because the next frame starts it.
        this.Load();
        Host.Frame(0.1f);
        Assert.False(this.startPolicy.activeSelf);
        Assert.True(this.selectTeam.activeSelf);
    }

    [Fact]
    public void AcceptButtonFollowsTheStartPolicyToggle()
    {
        this.startToggle.isOn = true;
        this.policy.OnStartToggleChanged();
        Assert.True(this.accept.interactable);
        // Full opacity marks the enabled button, and any alpha below 1 counts as the disabled
        // look.
        Assert.Equal(1f, this.acceptGroup.alpha);
        this.startToggle.isOn = false;
        this.policy.OnStartToggleChanged();
        Assert.False(this.accept.interactable);
        Assert.True(this.acceptGroup.alpha < 1f);
    }

    [Fact]
    public void OptOutToggleIsSaved()
    {
        this.optOutToggle.isOn = true;
        this.policy.OnOptOutToggleChanged();
        Assert.True(this.policy.IsOptedOut());
        this.optOutToggle.isOn = false;
        this.policy.OnOptOutToggleChanged();
        Assert.False(this.policy.IsOptedOut());
    }

    [Fact]
    public void AgreedPolicyIsSavedUntilReset()
    {
        Assert.False(this.policy.HasAcceptedPolicy());
        this.policy.AgreePolicy();
        Assert.True(PrivacyPolicy.TempAgreedPolicy);
        // Clearing the session flag shows the agreement is also saved on its own. AgreePolicyReset
        // then removes that saved copy.
        PrivacyPolicy.TempAgreedPolicy = false;
        Assert.True(this.policy.HasAcceptedPolicy());
        PrivacyPolicy.AgreePolicyReset();
        Assert.False(this.policy.HasAcceptedPolicy());

        // Sets all three flags so the checks after the reset show that it clears each one.
        this.policy.AgreePolicy();
        this.optOutToggle.isOn = true;
        this.policy.OnOptOutToggleChanged();
        this.policy.OnClickAcceptStartPolicy();
        PrivacyPolicy.ResetAllPolicyFlags();
        Assert.False(this.policy.HasAcceptedPolicy());
        Assert.False(this.policy.IsOptedOut());
        Assert.False(this.policy.IsStartPolicyAccepted());
    }

    [Fact]
    public void PolicyBannerAndLinksAreShownAndHidden()
    {
        // The whole policy UI is read back through IsUIActive, while the banner and links are
        // checked on their own objects. The links start hidden, so OnButtonLinks must show them.
        this.policy.ClosePolicyGUI();
        Assert.False(this.policy.IsUIActive());
        this.policy.ActivatePolicyGUI();
        Assert.True(this.policy.IsUIActive());
        this.policy.ClosePolicyBannerGUI();
        Assert.False(this.banner.activeSelf);
        this.policy.OpenPolicyBannerGUI();
        Assert.True(this.banner.activeSelf);
        this.policy.OnButtonLinks();
        Assert.True(this.links.activeSelf);
    }
}
