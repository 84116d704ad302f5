/*
 * Ends the run through GameManager.Instance.GameOver when the head hits or enters anything tagged
 * Respawn, whether by solid collision or by trigger.
 */
using UnityEngine;

public class HeadCollider : MonoBehaviour {



    void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag == "Respawn")
        {
            GameManager.Instance.GameOver();
        }
        Debug.Log("Col");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Respawn")
        {
            GameManager.Instance.GameOver();
        }
        Debug.Log("TGR");
    }
}
