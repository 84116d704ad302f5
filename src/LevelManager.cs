/*
 * Places the rider at a level's start and activates that level's object. With check set, it uses
 * the inspector's level field and moves panther to positions[level - 1]. Otherwise it reads the
 * saved current level and moves the Player-tagged object to the matching Levels entry.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{

    public GameObject[] Levels;
    public GameObject[] controls;
    public Transform[] positions;
    public GameObject panther;
    public bool check;
    public int level;


	// Use this for initialization
	void Awake () {
	
	}
	void OnEnable()
	{
        // Loads saved data here because OnEnable runs before Start, which also reads CurrentLevel.
        DataCentre.Load();
        if (check)
        {
            panther.transform.position = positions[level - 1].position;
            panther.transform.rotation = positions[level - 1].rotation;
            panther.SetActive(true);
        }
        else {
            print(DataCentre.CurrentLevel);
            // Levels count from 1, so level 1 uses index 0; a level of 0 or above the array length
            // throws.
            GameObject.FindGameObjectWithTag("Player").transform.position = Levels[DataCentre.CurrentLevel - 1].transform.position;
            GameObject.FindGameObjectWithTag("Player").transform.rotation = Levels[DataCentre.CurrentLevel - 1].transform.rotation;
        }
	}
	
void Delay()
{

}


	void Start () {
		if (check)
        {
            Levels[level - 1].SetActive(true);
        }
        else
        {
            Levels[DataCentre.CurrentLevel -1].SetActive(true);
        }

	}
	void OnDisable()
	{
        
	}
}
