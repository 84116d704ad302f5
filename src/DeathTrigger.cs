/*
 * Watches the bike's trigger contacts and, after a delay set in the inspector, tells
 * GameManager.Instance that the run ended in game over or level completion.
 */
using UnityEngine;
using System.Collections;

public class DeathTrigger : MonoBehaviour {

    public GameObject[] BikeComponents;

    public GameObject BikeDestroy;
    public GameObject ExplosionEffectPrefab;
    public GameObject FireworkEffectPrefab;

    public GameObject BikeCamera;

    public float LevelCompleteCallTime;
    public float GameoverCallTime;

    void Start()
    {
        // Falls back to the object tagged MainCamera when none was assigned.
        if(this.BikeCamera == null)
        {
            this.BikeCamera = GameObject.FindGameObjectWithTag("MainCamera");
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // The death zone is matched by object name, the finish line by tag; each contact starts
        // its own coroutine, so repeated contacts can report the result more than once.
        if(other.name == "Death")
        {
            StartCoroutine(CallGameOver());
        }

        if(other.tag == "FinishLine")
        {
            StartCoroutine(CallLevelComplete());
        }

    }

    IEnumerator CallGameOver()
    {
        yield return new WaitForSeconds(GameoverCallTime);
        GameManager.Instance.GameOver();
    }

    IEnumerator CallLevelComplete()
    {
        yield return new WaitForSeconds(LevelCompleteCallTime);
        GameManager.Instance.LevelCompleted();
    }
}
