using UnityEngine;

public class ChangeWav : MonoBehaviour
{
    public Transform one;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Sends any RCivilian entering the trigger toward one; that object needs an
    /// AICharacterControl.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "RCivilian")
        {
            other.gameObject.GetComponent<UnityStandardAssets.Characters.ThirdPerson.AICharacterControl>().target = one;
        }
    }
}
