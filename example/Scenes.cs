// The scenes MainMenu and GamePlay, built as Unity would load them from the scene files: named
// blank placeholders with the components that the scripts look up and the fields a scene sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Invector.CharacterController;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each builder is only handed to Host under the scene name that Application.LoadLevel takes;
    /// this method calls neither of them.
    /// </summary>
    public static void Register()
    {
        Host.Register("MainMenu", MainMenu);
        Host.Register("GamePlay", GamePlay);
    }

    /// <summary>
    /// The parent is set before the active flag. An object made with active false starts switched
    /// off, as the stages, panels and unlock markers below do.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The object is always made switched on; callers reach it through the returned component's
    /// gameObject.
    /// </summary>
    static T Make<T>(string name, Transform parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    // Sets each field named in values; gives every other unset GameObject or component field a
    // blank placeholder under the script's object: a GameObject switched off, or a new object
    // with a component of the field's type (its transform for a Transform).
    public static T Wire<T>(T script, Dictionary<string, object> values = null) where T : Component
    {
        // Fields are read from the script's runtime type, not from T, so Wire also works on a
        // plain Component from AddComponent(Type). Only public fields are visited, so a private
        // one such as CameraController's _lerpRate has to be set by reflection elsewhere.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = f.FieldType;
            // Only a GameObject or a component type counts as a reference. Arrays, numbers and
            // strings are filled only from values and otherwise keep their defaults, so array
            // fields such as Bike or Levels are assigned by hand.
            bool reference = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            // A reference that is already set is kept, so objects assigned before Wire survive,
            // and a matching entry in values does not replace them.
            if (reference && (UnityEngine.Object)f.GetValue(script) != null) continue;
            // An entry is used only when its value fits the field's type: a boxed 30 fills an int
            // field named total. On a type mismatch, a reference field gets a placeholder and any
            // other field is left unchanged.
            if (values != null && values.TryGetValue(f.Name, out object value) && type.IsInstanceOfType(value)) f.SetValue(script, value);
            else if (reference)
            {
                // The placeholder is named after the field and parented to the script's object. A
                // plain GameObject field gets a switched-off one, while a component field gets a
                // switched-on one so that its component is live.
                GameObject go = Make(f.Name, script.transform, type != typeof(GameObject));
                // A Transform field takes the new object's own transform, since every GameObject
                // already has one.
                f.SetValue(script, type == typeof(GameObject) ? go : type == typeof(Transform) ? go.transform : (object)go.AddComponent(type));
            }
        }
        return script;
    }

    static void MainMenu()
    {
        var ads = Make<AdsManager>("AdsManager");
        ads.AppID_Android = "android-app";
        ads.SecurityToken_Android = "android-token";
        Make<GAManager>("GAManager");
        var menu = Make<BikeSelectionMenu>("BikeSelectionMenu");
        menu.AllBikes = Make("AllBikes");
        // Four bikes, Bike0 to Bike3, under AllBikes.
        menu.Bike = Enumerable.Range(0, 4).Select(i => Make("Bike" + i, menu.AllBikes.transform)).ToArray();
        // The markers for levels 3, 5 and 7 start switched off under the menu. The Wire call below
        // hands the same three objects to the fields named Unlockatlevel3, 5 and 7.
        menu.unlock = new[] { 3, 5, 7 }.Select(level => Make("Unlockatlevel" + level, menu.transform, false)).ToArray();
        menu.prices = Enumerable.Range(1, 3).Select(i => Make("Price" + i, menu.transform, false)).ToArray();
        menu.TotalCashText = Make<Text>("TotalCashText").gameObject;
        Wire(menu, new Dictionary<string, object>
        {
            ["Unlockatlevel3"] = menu.unlock[0], ["Unlockatlevel5"] = menu.unlock[1], ["Unlockatlevel7"] = menu.unlock[2],
            ["Bike2Price"] = 200, ["Bike3Price"] = 400, ["Bike4Price"] = 600,
        });
        // Buttons Level2 to Level10 start disabled, each with a CheckUnlockedLevel whose lock
        // image is a child. Their names match the "Level" + n keys that DataCentre saves; level 1
        // gets no button.
        for (int level = 2; level <= 10; level++)
        {
            var button = Make<Button>("Level" + level);
            button.enabled = false;
            button.gameObject.AddComponent<CheckUnlockedLevel>().LockImage = Make("Level" + level + "Lock", button.transform);
        }
        Wire(Make<ControlManager>("ControlManager"));
    }

    static void GamePlay()
    {
        // Values keyed by field name, passed to several Wire calls so that scripts across the
        // scene share the same hero, camera and panels. Entries are added as objects are made, so
        // a script wired early misses later ones.
        var shared = new Dictionary<string, object>();
        GameObject hero = Make("Hero");
        // Program finds the hero by this tag for its health and enter commands.
        hero.tag = "Player";
        shared["panther"] = hero;
        shared["controller"] = hero.AddComponent<vThirdPersonController>();
        var land = hero.AddComponent<FullBodyBipedIK>();
        // Two separate solvers on the hero, land and air, both switched off.
        var air = hero.AddComponent<FullBodyBipedIK>();
        land.enabled = air.enabled = false;
        shared["land"] = land;
        shared["air"] = air;
        // This is the collider that Program's enter command passes to a trigger.
        hero.AddComponent<BoxCollider>();
        hero.AddComponent<Rigidbody>();
        var flight = hero.AddComponent<udiudijawan>();
        flight.var = 0.5f;

        GameObject camera = Make("tps");
        // Camera.main looks for an enabled Camera tagged MainCamera.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        // _lerpRate is not public, so Wire cannot reach it.
        typeof(CameraController).GetField("_lerpRate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(camera.AddComponent<CameraController>(), 0.5f);
        shared["cam"] = camera.AddComponent<v3rdPersonCamera>();
        shared["tps"] = camera;
        // One object under two field names; fly/flyButton and miniMap/minimap below work the same
        // way.
        shared["animCam"] = shared["camAnim"] = Make<Camera>("animCam").gameObject;

        GameObject controls = Make("controls", null, false);
        controls.AddComponent<Canvas>();
        shared["controls"] = controls;
        shared["fly"] = shared["flyButton"] = Make("fly", controls.transform, false);
        // Attack is wired before shared holds "attack"; its object is then added so that
        // CameraSwwitch and later scripts receive it.
        shared["attack"] = Wire(Make<Attack>("attack", controls.transform), shared).gameObject;
        Wire(Make<CameraSwwitch>("CameraSwwitch", controls.transform), shared);
        GameObject miniMap = Make("miniMap");
        // The object is on but its Canvas is off, so Program's Shown reports it as hidden.
        miniMap.AddComponent<Canvas>().enabled = false;
        shared["miniMap"] = shared["minimap"] = miniMap;
        GameObject panel = Make("panel", null, false);
        shared["panel"] = panel;
        shared["Point"] = Make<Text>("Point", panel.transform);
        shared["Achieved"] = Make<Text>("Achieved", panel.transform);
        foreach (string name in new[] { "image", "black", "pantherImg", "BigImag" })
            shared[name] = Make<Image>(name);
        ((Image)shared["image"]).color = ((Image)shared["black"]).color = new Color(0, 0, 0, 0);
        // Level_Timer counts only while its object is active, so the timer waits switched off.
        GameObject timer = Make("timer", null, false);
        timer.AddComponent<Text>();
        timer.AddComponent<Level_Timer>();
        shared["timer"] = timer;

        Make<AudioSource>("MusicManager").tag = "MusicManager";
        Make<ADDS>("ADDS");
        Make<OnEnableMan>("OnEnableMan");
        Make<InputManager>("InputManager");
        Make<Text>("Statment").gameObject.AddComponent<Statment>();
        Make<Text>("Mission").gameObject.AddComponent<Mission>();
        var game = Make<AudioSource>("GameManager").gameObject.AddComponent<GameManager>();
        // Set before Wire, which leaves a bool field alone when no values are given.
        game._ShowNotificationOnStart = true;
        Wire(game);

        // Stages 8 and 9 reuse Level7; index n - 1 gives stage n's script.
        Type[] scripts = { typeof(Level1), typeof(Level2), typeof(Level3), typeof(Level4), typeof(Level5), typeof(Level6), typeof(Level7), typeof(Level7), typeof(Level7), typeof(Level10) };
        var stages = new GameObject[10];
        var allControls = new List<GameObject> { controls };
        for (int n = 1; n <= 10; n++)
        {
            GameObject stage = stages[n - 1] = Make("Level" + n, null, false);
            // Stage n sits at x = 100n, so stage 1 is at 100 and stage 10 at 1000.
            stage.transform.position = new Vector3(100 * n, 0, 0);
            for (int i = 1; i <= 3; i++)
            {
                GameObject enemy = Make("Enemy" + i, stage.transform);
                enemy.tag = "Enemy";
                enemy.AddComponent<bl_MiniMapItem>();
                // With three enemies each, stage 2's enemies are worth 3 × 10 = 30 in all, and
                // every other stage's 3 × 1 = 3.
                enemy.AddComponent<DeadCounter>().value = n == 2 ? 10 : 1;
            }
            // This is a copy of shared, so per-stage entries such as total and statement never
            // leak into shared or into the next stage.
            var values = new Dictionary<string, object>(shared)
            {
                ["total"] = n == 2 ? 30 : n == 4 ? 60 : 3, ["count"] = 60,
                ["statement"] = "Level " + n + ": defeat the enemies", ["statement2"] = "Level " + n + ": keep going",
            };
            // Level7 shows its own controls by their Canvas and hides them by switching them off.
            if (scripts[n - 1] == typeof(Level7))
            {
                // Stages 7, 8 and 9 get their own controls, switched on with the Canvas off, in
                // place of the shared ones.
                GameObject own = Make("controls", stage.transform);
                own.AddComponent<Canvas>().enabled = false;
                values["controls"] = own;
                allControls.Add(own);
            }
            // AddComponent(Type) yields a plain Component, which is why Wire reads the runtime
            // type.
            Wire(stage.AddComponent(scripts[n - 1]), values);
        }
        Level1 level1 = stages[0].GetComponent<Level1>();
        // Wire left the model placeholder switched off; this turns it on.
        level1.model.SetActive(true);
        // Fields set before Wire are kept, so level stays pointed at stage 2's script.
        var intro = Make<CameraTrue>("CameraTrue", stages[1].transform);
        intro.level = stages[1].GetComponent<Level2>();
        Wire(intro);
        Level5 level5 = stages[4].GetComponent<Level5>();
        level5.civil.SetActive(true);
        // The patient's collider starts disabled, so Program's enter on it prints "nothing
        // entered" until the collider is enabled.
        level5.injured.AddComponent<BoxCollider>().enabled = false;
        var carry = level5.injured.AddComponent<Carry>();
        carry.button = level5.carryButon;
        carry.s = "Carry the patient";
        Wire(carry);
        // The flight script was made first but is wired last, once the stages exist to supply
        // these two arms.
        flight.man = level1.modelInarm;
        flight.man2 = level5.injuredArm;
        Wire(flight, shared);

        // Wire fills the references from shared. The arrays after it are set by hand in stage
        // order; controls holds the shared controls first, then the own controls of stages 7 to 9.
        var levels = Wire(Make<LevelManager>("LevelManager"), shared);
        levels.Levels = stages;
        levels.controls = allControls.ToArray();
        levels.positions = stages.Select(s => s.transform).ToArray();
    }
}
