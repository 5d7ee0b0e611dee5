// The host's part: builds a scene in code from the game's classes, sets their serialized fields as
// a scene would, runs frames and prints what happens.
using System;
using System.Linq;
using Core;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // A muzzle flash that hides itself after half a second.
        GameObject flash = new GameObject("MuzzleFlash");
        // Deactivated first: AddComponent sends OnEnable at once on an active object, so switching
        // the object on only after Host.Set lets OnEnable see the 0.5 s value.
        flash.SetActive(false);
        Host.Set(flash.AddComponent<DeactivateAfterTime>(), "_deactivateTime", 0.5f);
        flash.SetActive(true);
        // Frames of 0.2 s add up to 0.2, 0.4 and 0.6 s, so the 0.5 s mark is crossed only during
        // the third frame.
        for (int frame = 1; frame <= 3; frame++)
        {
            Host.Frame(0.2f);
            Console.WriteLine("frame " + frame + ": " + flash.name + " active " + flash.activeSelf);
        }

        // A stickman with a rifle chases the player and shoots.
        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(5f, 0f, 3f);
        GameObject body = new GameObject("Stickman");
        NavMeshAgent agent = body.AddComponent<NavMeshAgent>();
        Animation top = body.AddComponent<Animation>();
        StickmanWeaponsView weapons = body.AddComponent<StickmanWeaponsView>();
        // Each weapon sits on its own object, because StickmanWeaponsView.Init shows or hides
        // weapons by switching their objects on or off.
        WeaponFiring rifle = new GameObject("Rifle").AddComponent<WeaponFiring>();
        rifle.WeaponType = FirearmType.RifleWeapon;
        // Host.Set finds the field by its exact name, private and base-class fields included, and
        // throws MissingFieldException for a name it cannot find.
        Host.Set(weapons, "_weapons", new[] { rifle });
        GameObject hitZone = new GameObject("HitZone");
        Collider hitCollider = hitZone.AddComponent<Collider>();
        Animator speech = body.AddComponent<Animator>();
        // AddComponent on this active object already runs any OnEnable the stickman has, before
        // the fields below are set.
        EnemyStickman stickman = body.AddComponent<EnemyStickman>();
        Host.Set(stickman, "_agent", agent);
        Host.Set(stickman, "_characterAnimationTop", top);
        Host.Set(stickman, "_weapon", FirearmType.RifleWeapon);
        Host.Set(stickman, "_weaponsView", weapons);
        Host.Set(stickman, "_sounds", body.AddComponent<StickmanSounds>());
        Host.Set(stickman, "_weaponDropPos", new GameObject("WeaponDrop").transform);
        Host.Set(stickman, "_enemyHitZone", hitZone.transform);
        Host.Set(stickman, "_friendSpeechAnimator", speech);
        Host.Set(stickman, "_target", player.transform);
        Host.Set(stickman, "FBDJPKAOMGF", 10);
        Host.Set(stickman, "CCHOEIMIOLH", new GameObject("Head"));
        // Nothing in Host.Frame calls OnReset, so it is called here by hand, before any frame runs
        // Start or Update.
        stickman.OnReset();
        stickman.EnableHitZone();
        Host.Frame(0.1f);
        // Vector3 prints with one decimal, so the player at (5, 0, 3) shows as (5.0, 0.0, 3.0).
        Console.WriteLine("stickman runs to " + agent.destination + ", stopped " + agent.isStopped + ", clips " + string.Join(" ", top.played));
        Console.WriteLine("stickman shots: " + top.played.Count(clip => clip == "Shoot"));
        stickman.OnPlayersFriendlySpeech();
        Console.WriteLine("friendly speech trigger: " + speech.lastTrigger);

        // The player's thrown weapon deals 3.9, of which 3 counts.
        ES3.Save(AGHAPLONDLP.GJEMJIIIEJE + ((int)FirearmType.ThrowWeapon).ToString(), 3.9f);
        stickman.SetHitPoints(100f);
        // IsDead reads the dead flag of the body's EnemyBase component, which is the stickman, so
        // the loop ends only once that flag is set.
        while (!body.transform.IsDead())
        {
            stickman.GetDamage(1f, true);
            Console.WriteLine("thrown hit: health " + Host.Get<int>(stickman, "_health"));
        }
        // Cleared so that the count printed after the next frame shows only clips played while
        // dead.
        top.played.Clear();
        Host.Frame(0.1f);
        Console.WriteLine("dead: agent enabled " + agent.enabled + ", hit zone enabled " + hitCollider.enabled + ", clips after " + top.played.Count);
        stickman.OnReset();
        Console.WriteLine("reset: health " + Host.Get<int>(stickman, "_health"));

        // A touch trigger on a button sends it a tap, and a pinch to the cube it picks.
        GameObject button = new GameObject("Button");
        button.AddComponent<Receiver>();
        GameObject cube = new GameObject("Cube");
        cube.AddComponent<Receiver>();
        EasyTouchTrigger trigger = button.AddComponent<EasyTouchTrigger>();
        trigger.receivers = new System.Collections.Generic.List<EasyTouchTrigger.EasyTouchReceiver>
        {
            new EasyTouchTrigger.EasyTouchReceiver { triggerType = EasyTouchTrigger.TriggerKind.UI, gameObject = button, methodName = "OnTouch", parameter = EasyTouchTrigger.ReceiverParameter.Position },
            new EasyTouchTrigger.EasyTouchReceiver { gameObject = cube, eventName = EasyTouch.DGNCCJINFJC.Pinch, methodName = "OnTouch", parameter = EasyTouchTrigger.ReceiverParameter.Delta_Pinch },
        };
        // The gesture events are static delegates, raised here directly with TouchData built by
        // hand.
        EasyTouch.On_Tap(new TouchData { Position = new Vector2(120f, 48f) });
        EasyTouch.On_Pinch(new TouchData { PickedObject = cube, deltaPinch = 0.25f });

        // The consent screen: a first run accepts the start policy, a second starts past it.
        PrivacyPolicy.ResetAllPolicyFlags();
        for (int run = 1; run <= 2; run++)
        {
            // Clear destroys every object still left, the earlier demos and the previous run
            // included, so the frame below updates only this run's policy screen.
            Host.Clear();
            PrivacyPolicy policy = new GameObject("Policy").AddComponent<PrivacyPolicy>();
            GameObject startPolicy = new GameObject("StartPolicy");
            GameObject selectTeam = new GameObject("SelectTeam");
            // Starts inactive, so the printed state shows whether the policy screen switched it
            // on.
            selectTeam.SetActive(false);
            Toggle toggle = new GameObject("Toggle").AddComponent<Toggle>();
            Button accept = new GameObject("Accept").AddComponent<Button>();
            Host.Set(policy, "_startPolicy", startPolicy);
            Host.Set(policy, "_startPolicyArrowA", new GameObject("ArrowA"));
            Host.Set(policy, "_startPolicyArrowB", new GameObject("ArrowB"));
            Host.Set(policy, "_startPolicyToggle", toggle);
            Host.Set(policy, "_acceptStartPolicyButton", accept);
            Host.Set(policy, "_acceptStartPolicyButtonCanvasGroup", accept.gameObject.AddComponent<CanvasGroup>());
            Host.Set(policy, "_selectTeamUI", selectTeam);
            // This frame runs the policy's Start after every serialized field above has been set.
            Host.Frame(0.1f);
            Console.WriteLine("run " + run + ": start policy shown " + startPolicy.activeSelf + ", accept enabled " + accept.interactable + ", select team " + selectTeam.activeSelf);
            if (startPolicy.activeSelf)
            {
                // Toggle here raises no event when isOn changes, so the next line calls the change
                // handler by hand.
                toggle.isOn = true;
                policy.OnStartToggleChanged();
                Console.WriteLine("run " + run + ": toggle on, accept enabled " + accept.interactable);
                policy.OnClickAcceptStartPolicy();
                Console.WriteLine("run " + run + ": accepted, start policy shown " + startPolicy.activeSelf + ", select team " + selectTeam.activeSelf);
            }
        }
    }

    /// <summary>
    /// OnTouch can stay private: SendMessage reaches it through Host.Message, which also searches
    /// non-public methods that take at most one parameter.
    /// </summary>
    private class Receiver : MonoBehaviour
    {
        private void OnTouch(object value)
        {
            Console.WriteLine(this.gameObject.name + " got " + value);
        }
    }
}
