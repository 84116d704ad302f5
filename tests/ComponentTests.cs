using System.Collections.Generic;
using System.Linq;
using FyberPlugin;
using GameAnalyticsSDK;
using Invector.CharacterController;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using Type = AdsManager.AdType;

public class ComponentTests : GameTest
{
    /// <summary>
    /// Sets tag through the object initializer, after the constructor has already registered the
    /// object with the engine; tag is a plain field here, so any string is accepted.
    /// </summary>
    static GameObject Tagged(string name, string tag) { return new GameObject(name) { tag = tag }; }

    [Fact]
    public void DefeatsCountAndSecondHitMakesTheRagdoll()
    {
        Stage(7);
        GameObject enemy = Obj("Enemy1");
        Do("off Enemy1");
        Assert.Equal(1, Points.counter);
        Assert.Equal(0, enemy.GetComponent<bl_MiniMapItem>().Size + enemy.GetComponent<bl_MiniMapItem>().OffScreenSize);

        var body = new GameObject("Zombie");
        body.transform.position = new Vector3(1, 2, 3);
        body.AddComponent<Animator>();
        body.AddComponent<zombie>().ragdoll = new GameObject("Ragdoll");
        var hit = new Collision(Tagged("Rock", "Ignore Ragdoll"));
        body.SendMessage("OnCollisionEnter", new Collision(new GameObject("Ground")));
        body.SendMessage("OnCollisionEnter", hit);
        body.SendMessage("OnCollisionEnter", hit);
        // Two enters with no exit between are expected to leave the body alive after a frame; only
        // an exit followed by another enter is expected to remove it.
        Host.Run(0.02f);
        Assert.True(body);
        body.SendMessage("OnCollisionExit", hit);
        body.SendMessage("OnCollisionEnter", hit);
        // The frame comes before the check because an object handed to Destroy is removed only at
        // the end of Engine.Frame, and only then does it convert to false.
        Host.Run(0.02f);
        Assert.False(body);
        // Instantiate with no parent appends (Clone) to the name, which is how the ragdoll is
        // found; it is expected at the body's position, (1, 2, 3).
        Assert.Equal(new Vector3(1, 2, 3), Obj("Ragdoll(Clone)").transform.position);

        var struck = new GameObject("Struck").AddComponent<Animator>();
        struck.gameObject.AddComponent<Attacked>();
        Host.Run(0.02f);
        // An untagged leaf is expected to leave Struck false and a ZAttack-tagged claw to set it,
        // each checked straight after the message with no frame between.
        struck.gameObject.SendMessage("OnTriggerStay", new GameObject("Leaf").AddComponent<BoxCollider>());
        Assert.False(struck.GetBool("Struck"));
        struck.gameObject.SendMessage("OnTriggerStay", Tagged("Claw", "ZAttack").AddComponent<BoxCollider>());
        Assert.True(struck.GetBool("Struck"));

        var box = new GameObject("Box").AddComponent<DamageCollider>();
        box.gameObject.SendMessage("OnCollisionEnter", hit);
        box.gameObject.SendMessage("OnCollisionEnter", hit);
        // Each of the two collisions is expected to add one log line, 1 then 2, so only the last
        // two entries are compared.
        Assert.Equal(new[] { "1", "2" }, log.Skip(log.Count - 2));
    }

    [Fact]
    public void SpecialAttacksFollowTheMetersAndCanPlay()
    {
        Stage(1);
        Attack attack = Obj("attack").GetComponent<Attack>();
        // Attack.value and AnimState.canPlay are static, so what one call leaves behind is what
        // the next call in this test sees.
        Do("on controls", "Attack.setstate");
        Assert.Equal("leg", Attack.value);
        Do("Attack.setstate2");
        Assert.Equal("punch", Attack.value);
        Do("Attack.fireball");
        Assert.Equal("fireball", Attack.value);
        // After the fireball canPlay is false, and once PointerUP clears the value no special
        // attack is expected to play until a state is entered again.
        Assert.False(AnimState.canPlay);
        Do("Attack.PointerUP", "Attack.fireball", "Attack.smallfireball", "Attack.CallPanther");
        Assert.Null(Attack.value);

        // OnStateEnter is called directly with a null animator and a default state info; the next
        // assertion expects it to set canPlay back to true.
        new AnimState().OnStateEnter(null, default(AnimatorStateInfo), 0);
        Assert.True(AnimState.canPlay);
        Do("Attack.smallfireball");
        Assert.Equal("SmallFireball", Attack.value);
        Assert.Equal(0, attack.fireballFill.fillAmount);

        new AnimState().OnStateEnter(null, default(AnimatorStateInfo), 0);
        // With mainFill at half, fireball and smallfireball are expected to give nothing while
        // CallPanther still plays; later, with it full, a fireball is expected to leave panther as
        // the value.
        attack.mainFill.fillAmount = 0.5f;
        Do("Attack.PointerUP", "Attack.fireball", "Attack.smallfireball");
        Assert.Null(Attack.value);
        Do("Attack.CallPanther");
        Assert.Equal("panther", Attack.value);
        new AnimState().OnStateEnter(null, default(AnimatorStateInfo), 0);
        attack.mainFill.fillAmount = 1;
        Do("Attack.fireball");
        Assert.Equal("panther", Attack.value);

        // With all three enemies off, CallPanther is expected to give no value.
        Do("Attack.PointerUP", "off Enemy1", "off Enemy2", "off Enemy3", "Attack.CallPanther");
        Assert.Null(Attack.value);
    }

    [Fact]
    public void CarryRescueAndTheCarArriving()
    {
        // A BoxCollider on an object tagged Player serves as the hero in every trigger message
        // below, while the untagged dog is expected to be ignored.
        BoxCollider hero = Tagged("Hero", "Player").AddComponent<BoxCollider>();
        var civil = Scenes.Wire(new GameObject("Civilian").AddComponent<CivilCarry>());
        civil.ik.enabled = false;
        civil.gameObject.SendMessage("OnTriggerEnter", new GameObject("Dog").AddComponent<BoxCollider>());
        Assert.False(civil.button.activeSelf);
        civil.gameObject.SendMessage("OnTriggerEnter", hero);
        Assert.True(civil.button.activeSelf);
        civil.carry();
        // Timings add up: 1.1 s (55 frames) after carry the man, marker and IK are on; at 2.1 s
        // the civilian's object is off; at 3.2 s the image alpha is 0.
        Host.Run(1.1f);
        Assert.True(civil.man.activeSelf && civil.marker.activeSelf && civil.ik.enabled);
        Assert.False(civil.button.activeSelf);
        Assert.Equal(0, civil.icon.Size + civil.icon.OffScreenSize);
        Host.Run(1);
        Assert.False(civil.gameObject.activeSelf);
        Host.Run(1.1f);
        Assert.Equal(0, civil.img.color.a);

        var text = new GameObject("Statment").AddComponent<Text>();
        text.gameObject.AddComponent<Statment>();
        var carry = Scenes.Wire(new GameObject("Trigger").AddComponent<Carry>());
        carry.s = "Lift";
        carry.gameObject.SendMessage("OnTriggerEnter", hero);
        // 0.3 s is 15 frames; the Statment text is expected to show the string put in carry.s, and
        // leaving the trigger hides the button but not the marker.
        Host.Run(0.3f);
        Assert.True(carry.button.activeSelf && carry.marker.activeSelf);
        Assert.Equal("Lift", text.text);
        carry.gameObject.SendMessage("OnTriggerExit", hero);
        Assert.False(carry.button.activeSelf);
        Assert.True(carry.marker.activeSelf);

        var wave = Scenes.Wire(new GameObject("Wave").AddComponent<ChangeWav>());
        wave.one.position = new Vector3(7, 0, 0);
        GameObject walker = Tagged("Walker", "RCivilian");
        walker.AddComponent<NavMeshAgent>();
        walker.AddComponent<AICharacterControl>();
        wave.gameObject.SendMessage("OnTriggerEnter", walker.AddComponent<BoxCollider>());
        // After 2.1 s (105 frames) the RCivilian-tagged walker is expected at wave.one's position,
        // (7, 0, 0).
        Host.Run(2.1f);
        Assert.Equal(new Vector3(7, 0, 0), walker.transform.position);

        var car = Scenes.Wire(new GameObject("Car").AddComponent<CarMove>());
        var parked = new GameObject("Parked").AddComponent<CarStay>();
        // Both cars get 20: at 2.2 s the moving car is not yet at z 20 and the image has faded in
        // from alpha 0; one second later both sit at z 20, with cam2 and the man on and cam1 off.
        car.val = parked.val = 20;
        car.img.color = new Color(0, 0, 0, 0);
        car.cam1.SetActive(true);
        Host.Run(2.2f);
        Assert.NotEqual(new Vector3(0, 0, 20), car.transform.position);
        Assert.NotEqual(0, car.img.color.a);
        Assert.False(car.man.activeSelf);
        Host.Run(1);
        Assert.Equal(20, car.transform.position.z);
        Assert.Equal(20, parked.transform.position.z);
        Assert.True(car.cam2.activeSelf && car.man.activeSelf);
        Assert.False(car.cam1.activeSelf);
    }

    [Fact]
    public void FlyingRisesToSeventeenAndLandingFreesTheHeight()
    {
        Stage(1);
        GameObject hero = Obj("Hero");
        var flight = hero.GetComponent<udiudijawan>();
        // The height after the rise is expected between 17 and 17.7 and must hold for another
        // second, with air enabled and land disabled.
        Do("udiudijawan.fly", "wait 2");
        float top = hero.transform.position.y;
        Assert.InRange(top, 17, 17.7f);
        Do("wait 1");
        Assert.Equal(top, hero.transform.position.y);
        Assert.True(flight.air.enabled);
        Assert.False(flight.land.enabled);

        // After nofly and one frame the Rigidbody is expected to keep only FreezeRotation; a
        // second later the body is part way down, and two seconds after that it is at 0.
        Do("udiudijawan.nofly", "wait 0.02");
        Assert.Equal(RigidbodyConstraints.FreezeRotation, hero.GetComponent<Rigidbody>().constraints);
        Do("wait 1");
        Assert.InRange(hero.transform.position.y, 0.1f, top - 1);
        Do("wait 2");
        Assert.Equal(0, hero.transform.position.y);
        Assert.False(flight.air.enabled || flight.land.enabled);
        // With modelInarm on, nofly is expected to enable land, and flying again must reach
        // exactly the same top height.
        Do("on modelInarm", "udiudijawan.nofly");
        Assert.True(flight.land.enabled);
        Do("udiudijawan.fly", "wait 2");
        Assert.Equal(top, hero.transform.position.y);
    }

    [Fact]
    public void CameraTurnsWithTheMouseAndTheLockToggles()
    {
        Stage(3);
        Transform camera = Obj("tps").transform;
        // Host.Mouse sets Mouse X to 10 and Mouse Y to 4, but Input is cleared at the end of the
        // first frame, so only one of the two frames reads them.
        Host.Mouse(Vector3.one, 10, 4);
        Host.Run(0.04f);
        Assert.Equal(5, camera.eulerAngles.y, 3);
        // 358 and later 356 are −2 and −4 wrapped into 0 to 360, for example (−2 % 360 + 360) %
        // 360 = 358; over the next second both angles double, y to 10, with no further mouse
        // input.
        Assert.Equal(358, camera.eulerAngles.z, 3);
        Host.Run(1);
        Assert.Equal(10, camera.eulerAngles.y, 3);
        Assert.Equal(356, camera.eulerAngles.z, 3);

        var cam = Obj("tps").GetComponent<v3rdPersonCamera>();
        // The first camera call is expected to unlock the camera and set isLocked, and the second
        // to reverse both.
        Do("on controls", "CameraSwwitch.camera");
        Assert.True(!cam.lockCamera && CameraSwwitch.isLocked);
        Do("CameraSwwitch.camera");
        Assert.True(cam.lockCamera && !CameraSwwitch.isLocked);

        var state = new GameObject("State").AddComponent<CameraState>();
        state.yes();
        Assert.True(CameraState.sate);
        state.no();
        Assert.False(CameraState.sate);

        var intro = new GameObject("Intro").AddComponent<CameraTrue>();
        intro.cam = new GameObject("IntroCamera");
        intro.cam.SetActive(false);
        intro.CamTrue();
        Assert.True(intro.cam.activeSelf);
        Assert.False(intro.gameObject.activeSelf);

        Transform body = new GameObject("Body").AddComponent<CharacterRotate>().transform;
        // Two frames without touch leave the body at 0; one frame with TouchPad.istouched set,
        // reset right after, is expected to turn it to 10 degrees.
        Host.Run(0.04f);
        Assert.Equal(0, body.eulerAngles.y);
        TouchPad.istouched = true;
        Host.Run(0.02f);
        TouchPad.istouched = false;
        Assert.Equal(10, body.eulerAngles.y, 3);
    }

    [Fact]
    public void ControlChoiceTogglesAndIsShown()
    {
        Menu();
        Assert.True(On("ControlsButton"));
        Assert.False(On("ControlsTilt"));
        // btnControl is expected to flip the Control preference between 0 and 1, and after a frame
        // to show the matching panel: ControlsTilt for 1, ControlsButton for 0.
        Do("ControlManager.btnControl", "wait 0.02");
        Assert.Equal(1, PlayerPrefs.GetInt("Control"));
        Assert.True(On("ControlsTilt"));
        Assert.False(On("ControlsButton"));
        Do("ControlManager.btnControl", "wait 0.02");
        Assert.Equal(0, PlayerPrefs.GetInt("Control"));
        Assert.True(On("ControlsButton"));

        // A stored 2 is expected to stay 2, with neither panel on once ControlsButton is turned
        // off.
        PlayerPrefs.SetInt("Control", 2);
        Do("ControlManager.btnControl", "off ControlsButton", "wait 0.02");
        Assert.Equal(2, PlayerPrefs.GetInt("Control"));
        Assert.False(On("ControlsButton") || On("ControlsTilt"));
    }

    /// <summary>
    /// Builds inside Host.Build so the AdsManager wakes only when the builder returns, after
    /// AppID_Android and Testing are set; a plain AddComponent would send Awake and OnEnable at
    /// once.
    /// </summary>
    static AdsManager Ads(bool testing)
    {
        AdsManager ads = null;
        Host.Build(() =>
        {
            ads = new GameObject("Ads").AddComponent<AdsManager>();
            ads.AppID_Android = "app-7";
            ads.Testing = testing;
        });
        return ads;
    }

    static bool[] Available(AdsManager ads)
    {
        // Results come in this order: banner, interstitial, rewarded video, offer wall, so {true,
        // true, true, false} means only the offer wall is missing.
        return new[] { Type.BANNER, Type.INTERSTATIAL, Type.REWARDED_VIDEO, Type.OFFER_WALL }.Select(ads.IsAdAvailable).ToArray();
    }

    [Fact]
    public void AdsArePolledFilledEmptiedAndShown()
    {
        AdsManager ads = Ads(true);
        Host.Run(0.02f);
        Assert.True(Logged("Fyber: test suite shown") && Logged("AdsManager : Analysis Success app-7"));
        bool? shown = null;
        // Asked before any fill, ShowAd is expected to report false to the callback at once, and
        // the banner calls are expected to log nothing.
        ads.ShowAd(Type.REWARDED_VIDEO, r => shown = r);
        Assert.False(shown);
        ads.ShowBanner(true);
        ads.HideBanner();
        ads.DestroyBanner();
        // 1 + 345 frames is 6.92 s with nothing available, and 10 more frames, 7.12 s, make all
        // four available, so the fill lands between those two times.
        Host.Run(6.9f);
        Assert.DoesNotContain(log, l => l.Contains("Fyber: showing") || l.Contains("banner"));
        Assert.DoesNotContain(true, Available(ads));

        Host.Run(0.2f);
        Assert.DoesNotContain(false, Available(ads));
        FyberCallback.AdNotAvailable(AdFormat.OFFER_WALL);
        Assert.Equal(new[] { true, true, true, false }, Available(ads));
        // Three seconds unreachable are expected to empty every format, and three on a carrier
        // network to fill them again.
        Host.SetReachability(NetworkReachability.NotReachable);
        Host.Run(3);
        Assert.DoesNotContain(true, Available(ads));
        Host.SetReachability(NetworkReachability.ReachableViaCarrierDataNetwork);
        Host.Run(3);
        Assert.DoesNotContain(false, Available(ads));

        // Showing the interstitial is expected to report true, log INTERSTITIAL_VIDEO and use it
        // up; the banner calls then log in the order listed, and the banner counts as unavailable
        // afterwards.
        ads.ShowAd(Type.INTERSTATIAL, r => shown = r);
        Assert.True(shown);
        Assert.True(Logged("Fyber: showing INTERSTITIAL_VIDEO"));
        Assert.False(ads.IsAdAvailable(Type.INTERSTATIAL));
        ads.ShowBanner(true);
        ads.ShowBanner(false);
        ads.HideBanner();
        ads.DestroyBanner();
        Assert.Equal(new[] { "Fyber: showing BANNER at top", "Fyber: showing BANNER at bottom", "Fyber: banner hidden", "Fyber: banner destroyed" },
            log.Where(l => l.Contains("BANNER") || l.Contains("banner")));
        Assert.False(ads.IsAdAvailable(Type.BANNER));
    }

    [Fact]
    public void AddsTriesTheOtherFormatAndTesterButtonsFollow()
    {
        AdsManager ads = Ads(false);
        var adds = new GameObject("ADDS").AddComponent<ADDS>();
        var tester = Scenes.Wire(new GameObject("Tester").AddComponent<AdsTester>(), new Dictionary<string, object> { ["manager"] = ads });
        Host.Run(0.02f);
        // After one frame the Reward and BannerHide buttons are off; at 7.12 s, the same fill time
        // as in the test above, the show buttons are on.
        Assert.False(tester.Reward.interactable || tester.BannerHide.interactable);
        Host.Run(7.1f);
        Assert.True(tester.Inter.interactable && tester.Reward.interactable && tester.Offer.interactable && tester.BannerTopShow.interactable);

        adds.Reward();
        adds.Reward();
        adds.Reward();
        Host.Run(3);
        adds.Inter();
        adds.Inter();
        adds.isOnTesting = true;
        Host.Run(3);
        adds.Inter();
        adds.Reward();
        // Seven calls are expected to give four showings in this order; Substring(15) removes the
        // 15 characters of "Fyber: showing " to leave the format name.
        Assert.Equal(new[] { "REWARDED_VIDEO", "INTERSTITIAL_VIDEO", "INTERSTITIAL_VIDEO", "REWARDED_VIDEO" },
            log.Where(l => l.StartsWith("Fyber: showing")).Select(l => l.Substring(15)));

        // After a frame, showing the offer wall is expected to log Ad Shown True, and with the
        // banner hidden the offer and banner show buttons are expected off.
        tester.ShowOfferWall();
        tester.HideBanner();
        Host.Run(0.02f);
        Assert.True(Logged("Ad Shown True"));
        Assert.False(tester.Offer.interactable || tester.BannerTopShow.interactable || tester.BannerBottomShow.interactable);
    }

    [Fact]
    public void AnalyticsSendsEachEvent()
    {
        var ga = new GameObject("GA").AddComponent<GAManager>();
        ga.LogDesignEvent("menu");
        ga.LogDesignEvent("cash", 2.5f);
        ga.PurchaseEvent("USD", 99, "bike", "bike2", "shop");
        ga.ProgressionEvent(GAProgressionStatus.Start, "city", "3");
        ga.ProgressionEvent(GAProgressionStatus.Start, "city", "3", 40);
        ga.ProgressionEvent(GAProgressionStatus.Complete, "city", "3", "boss", 40);
        // GAFail and GALevel are expected to send CurrentLevel 4 as the third field, with an empty
        // second field.
        DataCentre.CurrentLevel = 4;
        var adds = new GameObject("ADDS").AddComponent<ADDS>();
        adds.GAFail();
        adds.GALevel();
        // The whole log is compared, so no other line may appear; the GameAnalytics prefix is
        // removed first.
        Assert.Equal(new[]
        {
            "design event: menu", "design event: cash, 2.5", "business event: USD, 99, bike, bike2, shop",
            "progression event: Start, city, 3", "progression event: Start, city, 3, 40", "progression event: Complete, city, 3, boss, 40",
            "progression event: Fail, , 4", "progression event: Start, , 4",
        }, log.Select(l => l.Replace("GameAnalytics ", "")));
    }

    [Fact]
    public void BikeCrashFinishAndPartsFlying()
    {
        Stage(1);
        var bike = new GameObject("Bike").AddComponent<DeathTrigger>();
        bike.GameoverCallTime = 1;
        bike.LevelCompleteCallTime = 0.5f;
        bike.gameObject.SendMessage("OnTriggerEnter", new GameObject("Death").AddComponent<BoxCollider>());
        // 0.9 s is 45 frames, short of GameoverCallTime 1; 0.2 s more makes 1.1 s, past it. The
        // finish line then gets 0.6 s against LevelCompleteCallTime 0.5.
        Host.Run(0.9f);
        Assert.False(On("GameOverPanel"));
        Host.Run(0.2f);
        Assert.True(On("GameOverPanel"));
        bike.gameObject.SendMessage("OnTriggerEnter", Tagged("Finish", "FinishLine").AddComponent<BoxCollider>());
        Host.Run(0.6f);
        Assert.True(On("LevelCompletePanel"));

        var head = new GameObject("Head").AddComponent<HeadCollider>().gameObject;
        head.SendMessage("OnCollisionEnter", new Collision(new GameObject("Road")));
        head.SendMessage("OnTriggerEnter", new GameObject("Bush").AddComponent<BoxCollider>());
        head.SendMessage("OnCollisionEnter", new Collision(Tagged("Water", "Respawn")));
        head.SendMessage("OnTriggerEnter", Tagged("Pit", "Respawn").AddComponent<BoxCollider>());
        // Counts over the whole log, so any Fail logged earlier in this test counts toward the
        // three.
        Assert.Equal(3, log.Count(l => l.Contains("progression event: Fail")));

        var parts = new[] { new GameObject("Wheel"), new GameObject("Seat") };
        foreach (GameObject part in parts) part.AddComponent<Rigidbody>();
        var burst = new GameObject("Burst").AddComponent<AddRandomForce>();
        burst.BikeComponents = parts;
        burst.SideForce = 4;
        burst.UpForce = 6;
        Host.Run(0.02f);
        // After one frame each part is expected to have gravity off, x and z velocity within 0 to
        // SideForce, y within 0 to UpForce, and to have risen by velocity.y times one frame of
        // 0.02 s: a velocity.y of 5 gives 0.1.
        foreach (Rigidbody body in parts.Select(p => p.GetComponent<Rigidbody>()))
        {
            Assert.False(body.useGravity);
            Assert.InRange(body.velocity.x, 0, 4);
            Assert.InRange(body.velocity.y, 0, 6);
            Assert.InRange(body.velocity.z, 0, 4);
            Assert.Equal(body.velocity.y * 0.02f, body.transform.position.y, 4);
        }
    }

    [Fact]
    public void MinimapItemsHitsAndWanderingBots()
    {
        new GameObject("MiniMap").AddComponent<bl_MiniMap>();
        Tagged("Camera", "MainCamera").AddComponent<Camera>();
        var wall = new GameObject("Wall").AddComponent<BoxCollider>();
        wall.transform.position = new Vector3(5, 5, 10);
        wall.size = new Vector3(2, 2, 2);
        var maker = new GameObject("Maker");
        maker.AddComponent<bl_MMExampleManager>();
        maker.AddComponent<bl_CreateItemExample>();
        Host.Run(0.02f);
        // The point (50, 5) misses the wall, so no item is made; Fire1 counts for one frame only.
        Host.Mouse(new Vector3(50, 5), 0, 0);
        Host.Press("Fire1");
        Host.Run(0.02f);
        Assert.DoesNotContain(Host.Objects, o => o.name == "MiniMapItem");
        Host.Mouse(new Vector3(5.5f, 4.5f), 0, 0);
        Host.Press("Fire1");
        Host.Press(KeyCode.H);
        Host.Run(0.02f);
        // The wall spans 4 to 6 on x and y and 9 to 11 on z, so (5.5, 4.5) hits it and the item
        // lands on the near face at z 9, which is 10 minus half of 2.
        Assert.Equal(new Vector3(5.5f, 4.5f, 9), Obj("MiniMapItem").transform.position);
        Assert.True(Logged("MiniMap: hit effect"));

        var rect = new GameObject("Rect").AddComponent<RectTransform>();
        rect.sizeDelta = new Vector2(200, 100);
        // Matches (0.75 − 0.5) × 200 = 50 and (0.25 − 0.5) × 100 = −25, with z dropped.
        Assert.Equal(new Vector3(50, -25, 0), bl_MiniMapUtils.CalculateMiniMapPosition(new Vector3(0.75f, 0.25f, 3), rect));

        var bot = new GameObject("Bot");
        bot.AddComponent<NavMeshAgent>();
        bot.AddComponent<bl_RandomBot>();
        bot.transform.position = new Vector3(0, 3, 0);
        // After two frames the bot is expected to have a path and to be below its start height of
        // 3; after 60 s more it has moved and stands at y 0.
        Host.Run(0.04f);
        Assert.True(bot.GetComponent<NavMeshAgent>().hasPath);
        Vector3 first = bot.transform.position;
        Assert.True(first.y < 3);
        Host.Run(60);
        Assert.True((bot.transform.position - first).magnitude > 0 && bot.transform.position.y == 0);
    }

    [Fact]
    public void LightDimsAfterItsDelayAndEffectsRespawn()
    {
        var light = new GameObject("Light").AddComponent<Light>();
        light.gameObject.AddComponent<csLightIntancityControl>()._light = light;
        // At 0.4 s the intensity is still 1, at 1 s about half, and at 2 s zero.
        Host.Run(0.4f);
        Assert.Equal(1, light.intensity);
        Host.Run(0.6f);
        Assert.InRange(light.intensity, 0.45f, 0.55f);
        Host.Run(1);
        Assert.Equal(0, light.intensity);

        Transform spark = new GameObject("Spark").transform;
        var kept = new GameObject("Kept").AddComponent<csPrefebMake>();
        var maker = new GameObject("Maker").AddComponent<csPrefebMake>();
        kept.MakePrefeb = maker.MakePrefeb = spark;
        maker.DeadTime = 1;
        // Two frames give each maker one Spark child, named Spark(Clone) because Instantiate
        // copies without a parent.
        Host.Run(0.04f);
        GameObject first = Host.Objects.Single(o => o.transform.parent == maker.transform);
        GameObject lasting = Host.Objects.Single(o => o.transform.parent == kept.transform);
        Assert.Equal("Spark(Clone)", first.name);
        // 1.08 s after the makers were made, the maker's first copy (DeadTime 1) is gone and one
        // new child is under it; the kept maker's copy, DeadTime unset, still exists 2 s later.
        Host.Run(1.04f);
        Assert.False(first);
        Assert.Single(Host.Objects, o => o.transform.parent == maker.transform);
        Host.Run(2);
        Assert.True(lasting);
    }
}
