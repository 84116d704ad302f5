using UnityEngine;

public class DamageCollider : MonoBehaviour
{
    public float value;
    int collisionCount;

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
        collisionCount++;
        Debug.Log(collisionCount);
    }
}
