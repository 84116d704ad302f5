using UnityEngine;

/// <summary>
/// Entering any state this behaviour is attached to re-enables special attacks that Attack blocked.
/// </summary>
public class AnimState : StateMachineBehaviour {

    public static bool canPlay = true;

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
    {
        Debug.Log(animatorStateInfo);
        canPlay = true;
    }

}
