using UnityEngine;

public class DamageCollider : MonoBehaviour
{
    public float value;
    int var;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Counts and logs collisions; value is not used.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        var++;
        Debug.Log(var);
    }
}
