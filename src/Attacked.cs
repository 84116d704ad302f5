using UnityEngine;

public class Attacked : MonoBehaviour
{
    public string s;

    // Use this for initialization
    Animator anim;
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Fires every physics step while overlapping, so the Struck trigger is set again each step.
    /// </summary>
    private void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag == "ZAttack")
        {
            anim.SetTrigger("Struck");
        }
    }
}
