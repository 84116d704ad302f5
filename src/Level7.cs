/*
 * Runs an untimed stage. OnEnable gives pantherImg and BigImag to Effect, claims the static
 * instance if it is empty and places the Player-tagged object at this object's pose. Start shows
 * total and the panel, then the mission text, and 0.5 s later the controls canvas. Update
 * completes the stage when Points.counter equals total and fails it when the player's health is
 * zero, each 2 s after detection and each once. OnDisable destroys an object tagged Murda and
 * zeroes the counter.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Invector;
using Invector.CharacterController;
public class Level7: MonoBehaviour
{
    public GameObject controls;
    public GameObject[] zombies;
    public GameObject panel;
    public Image image, pantherImg, BigImag;
    public int total;
    public int count;
    public Text Point;
    public Text Achieved;
    public static Level7 instance;
    public GameObject panther;
    public string statement;
    public string statement2;
    public string statement3;
    public GameObject punch, kick;
    public v_AIController health, health1;
    bool isLevelComplete, isLevelFailed;
    public EventSystem events;
    bool state, state2, state3,isComplete;
    void OnEnable()
    {
        Effect.pantherImg = pantherImg;
        Effect.BigImg = BigImag;
        // Only the first enabled Level7 is stored; a later one leaves instance unchanged.
        if (instance == null)
        {
            instance = this;
        }
        panther = GameObject.FindGameObjectWithTag("Player");
        panther.transform.position = transform.position;
        panther.transform.rotation = transform.rotation;

    }
    // Use this for initialization
    void Start()
    {
       
        Point.text = total.ToString();
        
        panel.SetActive(true);
        Invoke("delay", 0.01f);
    }
    void delay()
    {
        Mission.instance.fillText(statement);
        Invoke("delay1", 0.5f);
    }
    void delay1()
    {
        // Only the Canvas component is enabled, so the controls object must already be active to
        // be seen.
        controls.GetComponent<Canvas>().enabled = true;
    }
    // Update is called once per frame
    void Update()
    {
        Achieved.text = Points.counter.ToString();
        if (Points.counter == total)
        {
            if (!isLevelComplete)
            {
                controls.SetActive(false);
                isLevelComplete = true;
                Invoke("Delay", 2f);
            }
        }

        if (!isLevelFailed)
        {
                if (panther.GetComponent<vThirdPersonController>().currentHealth == 0)
                {
                    isLevelFailed = true;
                    Invoke("Failed", 2f);
                }
        }
    }

    void OnDisable()
    {
        // FindGameObjectWithTag returns a single object, so with several tagged Murda, only one is
        // destroyed on each disable.
        Destroy(GameObject.FindGameObjectWithTag("Murda"));
        Points.counter =0;
       

    }
    void Delay()
    {
        GameManager.Instance.LevelCompleted();
    }
    void Failed()
    {
        // Destroy takes effect at the end of the frame, so panther is still present while GameOver
        // runs.
        Destroy(panther);
        GameManager.Instance.GameOver();
    }
}
