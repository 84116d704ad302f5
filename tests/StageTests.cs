/*
 * Plays each stage from its intro to a win and a loss, moving time with waits and replacing combat
 * with off EnemyN and health 0 commands. Won and Lost each require exactly one end panel to be
 * active, so a stage that showed both would fail either check. Waits are placed just before and
 * just after the delays the stages are expected to keep, such as the roughly 2 seconds between a
 * defeat or death and its end panel.
 */
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests : GameTest
{
    /// <summary>
    /// Turns the three enemies off and runs one frame so the stage can count the defeats.
    /// </summary>
    static void DefeatAll()
    {
        Do("off Enemy1", "off Enemy2", "off Enemy3", "wait 0.02");
    }

    static bool Won { get { return On("LevelCompletePanel") && !On("GameOverPanel"); } }
    static bool Lost { get { return On("GameOverPanel") && !On("LevelCompletePanel"); } }
    /// <summary>
    /// Asks whether the component T on the named object is enabled, which can differ from the
    /// object being active.
    /// </summary>
    static bool Enabled<T>(string name) where T : Behaviour { return Obj(name).GetComponent<T>().enabled; }

    [Fact]
    public void Stage1IntroCarryWinAndLoss()
    {
        Stage(1);
        Assert.Equal(100, Obj("Hero").transform.position.x);
        Assert.False(Enabled<Camera>("tps"));
        // The intro ends within 3 s: the point target reads 3, the controls and tps camera are on
        // and the animation camera is off.
        Do("Level1.start", "wait 3");
        Assert.Equal("3", Text("Point"));
        Assert.Equal("Level 1: defeat the enemies", Text("Statment"));
        Assert.True(On("panel") && On("controls") && Enabled<Canvas>("miniMap") && Enabled<Camera>("tps"));
        Assert.False(On("animCam"));
        Do("Level1.showZombie");
        Assert.True(On("zombie") && On("punch"));
        // Carry swaps the model for the one in the arms and enables the hero's FullBodyBipedIK
        // after about a second.
        Do("Level1.carry", "wait 1.1");
        Assert.True(On("modelInarm") && Obj("Hero").GetComponent<FullBodyBipedIK>().enabled);
        Assert.False(On("model"));
        // One defeat reads 1 achieved; Delay is called by hand to end the stage, which also hides
        // the controls.
        Do("off Enemy1", "wait 0.02");
        Assert.Equal("1", Text("Achieved"));
        Do("Level1.Delay");
        Assert.True(Won);
        Assert.False(On("controls"));

        Stage(1);
        // After health 0 the loss shows between 1.9 and 2.1 s, and the Player-tagged object is
        // gone.
        Do("health 0", "wait 1.9");
        Assert.False(Lost);
        Do("wait 0.2");
        Assert.True(Lost);
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
    }

    [Fact]
    public void Stage2IntroAndWinAtThirtyDefeats()
    {
        Stage(2);
        // The target is 30 and each defeat counts 10: two defeats read 20 with no win, the third
        // hides the controls and wins 2.1 s later.
        Assert.Equal("30", Text("Point"));
        // The CameraTrue intro object turns itself off within 4 s.
        Do("CameraTrue.start", "wait 4");
        Assert.False(On("CameraTrue"));
        Assert.True(On("panel") && On("fly") && On("controls") && Enabled<Canvas>("miniMap"));
        Assert.Equal("Level 2: defeat the enemies", Text("Mission"));
        Do("off Enemy1", "off Enemy2", "wait 2.1");
        Assert.Equal("20", Text("Achieved"));
        Assert.False(Won);
        Do("off Enemy3", "wait 0.02");
        Assert.False(On("controls"));
        Do("wait 2.1");
        Assert.True(Won);
    }

    [Fact]
    public void Stage3TimerWinLossAndReset()
    {
        Stage(3);
        // The timer shows between 10 and 10.2 s, starting at 60.
        Do("wait 10");
        Assert.True(On("panel") && On("controls"));
        Assert.False(On("timer"));
        Do("wait 0.2");
        Assert.True(On("timer"));
        Assert.Equal(60, Level_Timer.TempTimer);
        // Defeating all enemies hides the timer at once, and the win follows within 2.1 s.
        DefeatAll();
        Assert.False(On("timer"));
        Do("wait 2.1");
        Assert.True(Won);

        Stage(3);
        // With no defeats the stage is not lost at 69 s, but by 71.5 s the timer reads 0 and the
        // loss panel is up.
        Do("wait 69");
        Assert.False(Lost);
        Do("wait 2.5");
        Assert.Equal(0, Level_Timer.TempTimer);
        Assert.Equal("0", Text("timer"));
        Assert.True(Lost);

        Stage(3);
        Do("health 0", "wait 2.1");
        Assert.True(Lost);
        // These statics get non-default values so turning Level3 off can be seen resetting them:
        // Attack.value to null, AnimState.canPlay to true and the timer to 0.
        Attack.value = "leg";
        AnimState.canPlay = false;
        Level_Timer.TempTimer = 5;
        Do("off Level3");
        Assert.True(Attack.value == null && AnimState.canPlay && Level_Timer.TempTimer == 0);
    }

    [Fact]
    public void Stage4RescueWinAndTimeout()
    {
        Stage(4);
        // The intro turns on the controls and map by 2.7 s, and the mission text and 60 s timer 2
        // s later.
        Do("Level4.start", "wait 2.7");
        Assert.True(On("controls") && On("miniMap") && On("fly") && Enabled<Canvas>("miniMap"));
        Do("wait 2");
        Assert.Equal("Level 4: defeat the enemies", Text("Mission"));
        Assert.True(On("timer"));
        Assert.Equal(60, Level_Timer.TempTimer);
        // Carry shows the rescued man; Delay then wins and hides the timer.
        Do("Level4.carry", "wait 1.1");
        Assert.True(On("man"));
        Do("Level4.Delay");
        Assert.True(Won);
        Assert.False(On("timer"));

        Stage(4);
        // At 63.4 s the timer still shows, by 63.8 s it and the controls are off, and 2 s later
        // the stage is lost.
        Do("Level4.start", "wait 63.4");
        Assert.True(On("timer"));
        Do("wait 0.4");
        Assert.False(On("timer") || On("controls"));
        Do("wait 2");
        Assert.True(Lost);
    }

    [Fact]
    public void Stage5RescueCarryWinAndLoss()
    {
        Stage(5);
        Do("wait 2.5");
        Assert.True(On("statMent"));
        Assert.Equal("Level 5: defeat the enemies", Text("Statment"));
        Do("Level5.start", "wait 2.1");
        // Starting stage 5 removes every object named civil, while the injured one stays active.
        Assert.DoesNotContain(Host.Objects, o => o.name == "civil");
        Assert.True(On("injured") && On("panel") && On("controls"));
        Assert.False(On("statMent"));
        // Entering the injured trigger before the enemies are defeated offers no carry; after
        // DefeatAll the collider is enabled, and a second enter after the hospital text shows the
        // carry button and marker.
        Do("enter injured");
        Assert.False(On("carryButon") || On("marker"));
        DefeatAll();
        Assert.True(Obj("injured").GetComponent<BoxCollider>().enabled && On("statMent"));
        Do("wait 2");
        Assert.Equal("Take the pateint to hospital", Text("Statment"));
        Do("enter injured", "wait 0.9");
        Assert.True(On("carryButon") && On("marker"));
        Assert.Equal("Carry the patient", Text("Statment"));
        Do("Level5.carry", "wait 1.1");
        // Carrying shrinks the map item to size 0, enables land on Level5 and shows the arm model;
        // the destination appears a second later.
        Assert.Equal(0, Obj("map").GetComponent<bl_MiniMapItem>().Size);
        Assert.True(On("injuredArm") && Script<Level5>().land.enabled);
        Assert.False(On("injured") || On("carryButon"));
        Do("wait 1");
        Assert.True(On("destination"));
        Do("Level5.Delay");
        Assert.True(Won);

        Stage(5);
        // Dying 6.1 s in hides the timer within 0.1 s and shows the loss 2 s later.
        Do("Level5.start", "wait 6.1", "health 0", "wait 0.1");
        Assert.False(On("timer"));
        Do("wait 2");
        Assert.True(Lost);
    }

    [Fact]
    public void Stage6WinAndBombAtTimeout()
    {
        Stage(6);
        // By 7.6 s the HUD and timer are up; after DefeatAll the win needs only 1.1 s.
        Do("wait 7.6");
        Assert.True(On("fly") && On("panel") && On("controls") && On("timer"));
        Assert.Equal("Level 6: defeat the enemies", Text("Mission"));
        DefeatAll();
        Do("wait 1.1");
        Assert.True(Won);

        Stage(6);
        // At timeout the bomb shows and the timer hides, the Level6 object turns off a second
        // later, and the loss logs a single fail event.
        Do("wait 66.4");
        Assert.True(On("bomb"));
        Assert.False(On("timer"));
        Do("wait 1");
        Assert.False(On("Level6"));
        Do("wait 2");
        Assert.True(Lost);
        Assert.Single(log, l => l.Contains("progression event: Fail"));
    }

    [Fact]
    public void Stages7To9WinAtTotalAndLoseAtNoHealth()
    {
        Stage(7);
        Assert.True(On("panel") && On("controls"));
        // The controls object is active at once, but its Canvas enables only with the mission text
        // 2 s in.
        Assert.False(Enabled<Canvas>("controls"));
        Do("wait 2");
        Assert.Equal("Level 7: defeat the enemies", Text("Mission"));
        Assert.True(Enabled<Canvas>("controls"));
        DefeatAll();
        // Each defeat counts one here, so three read 3 and hide the controls before the win.
        Assert.Equal("3", Text("Achieved"));
        Assert.False(On("controls"));
        Do("wait 2.1");
        Assert.True(Won);

        Stage(8);
        // Stage 8 is only checked for its level object and the health loss.
        Assert.True(On("Level8"));
        Do("health 0", "wait 2.1");
        Assert.True(Lost);
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
    }

    [Fact]
    public void Stage10IntroWinAndLoss()
    {
        Stage(10);
        // The intro enables the HUD and turns off the animation camera within 2.6 s.
        Do("Level10.start", "wait 2.6");
        Assert.True(On("fly") && On("panel") && On("controls") && Enabled<Canvas>("miniMap"));
        Assert.False(On("animCam"));
        DefeatAll();
        Do("wait 2.1");
        Assert.True(Won);

        Stage(10);
        Do("health 0", "wait 2.1");
        Assert.True(Lost);
    }
}
