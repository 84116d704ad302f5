using UnityEngine;

/// <summary>
/// Does nothing; the fields are not read.
/// </summary>
public class ChangeAnimation : MonoBehaviour {
    public Animator anim;
    public AnimatorControllerParameter animations;

    // Use this for initialization
    void Start () {
		
	}

    void del()
    {
    }

	// Update is called once per frame
	void Update () {
		
	}
}
