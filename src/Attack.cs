/*
 * Turns UI button presses into an attack name stored in the static value, which other code reads.
 * Fireball and panther need a full gauge, no attack already held in state, and AnimState.canPlay.
 * They clear canPlay, which AnimState sets back to true whenever an animator state is entered.
 * PointerUP releases the hold and clears value.
 */
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;

public class Attack : MonoBehaviour
{
    public static string value;
    public Image fireballFill;
    public Image pantherFill;
    public Image mainFill;
    private bool state;

    // Use this for initialization
    public vThirdPersonController controller;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void setstate()
    {
        value = "leg";
    }

    public void setstate2()
    {
        value = "punch";
    }

    public void fireball()
    {
        // fillAmount must equal exactly 1. The fireball leaves mainFill as it is, whereas
        // smallfireball empties fireballFill.
        if (mainFill.fillAmount == 1 && !state == true && AnimState.canPlay)
        {
            state = true;
            value = "fireball";
            AnimState.canPlay = false;
        }
    }

    public void smallfireball()
    {
        if (fireballFill.fillAmount == 1 && AnimState.canPlay)
        {
            value = "SmallFireball";
            fireballFill.fillAmount = 0;
            AnimState.canPlay = false;
        }
    }

    public void CallPanther()
    {
        // Also requires at least one object tagged Enemy in the scene.
        if (pantherFill.fillAmount == 1 && !state == true && GameObject.FindGameObjectWithTag("Enemy") && AnimState.canPlay)
        {
            value = "panther";
            AnimState.canPlay = false;
            state = true;

        }
    }

    public void PointerUP()
    {
        state = false;
        value = null;
    }
}
