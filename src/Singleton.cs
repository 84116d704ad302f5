using UnityEngine;

/// <summary>
/// The first instance to Awake survives scene loads; any later copy destroys its whole GameObject.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    // A static reference to our Singleton instance
    private static T _instance;

    // A static property that returns the Singleton instance
    public static T Instance
    {
        get
        {
            // Null until the first instance has run Awake.
            return _instance;
        }
    }

    /// <summary>
    /// Subclasses must not declare their own Awake, or this registration is hidden and never runs.
    /// </summary>
    void Awake()
    {
        // if the _instance variable has not been set yet
        if (_instance == null)
        {
            // set the _instance variable to the Singleton
            _instance = this as T;
            DontDestroyOnLoad ( gameObject );
        }
        else
        {
            // destroy the Singleton game object as it already exists in this scene
            Destroy ( gameObject );
        }
    }
}
