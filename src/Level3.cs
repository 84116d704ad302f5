/*
 * Runs a timed stage. Start waits 5 s and calls start(), which fades image in, swaps camAnim for
 * the third-person camera, then fades out and shows the minimap and panel. delay shows the mission
 * text and controls, and 3 s later TimerOn seeds Level_Timer.TempTimer with count and arms the
 * timer check. Update completes the stage when Points.counter equals total, stopping the timer
 * first, and fails it when the player's health is zero. FixedUpdate fails the stage if the armed
 * timer reaches zero.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Invector;
using Invector.CharacterController;
public class Level3 : MonoBehaviour
{
    public GameObject controls,miniMap;
    public GameObject timer;
    public GameObject[] zombies;
    public GameObject panel;
    public Image image;
    public int total;
    public int count;
    public Text Point;
    public Text Achieved;
    public GameObject panther;
    public GameObject camAnim, tps;
    public static Level3 instance;
    public string statement;
    public string statement2;
    public string statement3;
    public GameObject punch, kick;
    bool isLevelComplete, isLevelFailed, isTimerStarted;
    public v_AIController health, health1;
    public EventSystem events;
    bool state, state2, state3,isComplete;
    void OnEnable()
    {
        Points.counter = 0;
        // The player is activated through the serialized reference before the tag search, since
        // FindGameObjectWithTag only returns active objects.
        panther.SetActive(true);
        panther = GameObject.FindGameObjectWithTag("Player");
        panther.transform.position = transform.position;
        panther.transform.rotation = transform.rotation;
    }
    // Use this for initialization
    void Start()
    {
        // Invoke reaches the private start by name, so the fade begins about 5 s into the stage.
        Invoke("start", 5f);
    }
    void start()
    {
       
        image.DOFade(1, 1).OnComplete(()=> {
            camAnim.SetActive(false);
            tps.GetComponent<Camera>().enabled = true;
            image.DOFade(0, 1).OnComplete(()=> {
                miniMap.GetComponent<Canvas>().enabled = true;
                panel.SetActive(true);
                Invoke("delay", 0.01f);
            });
        });
    }
    void delay()
    {
        Mission.instance.fillText(statement);
        controls.SetActive(true);
        Invoke("TimerOn", 3);
    }
    void TimerOn()
    {
        timer.SetActive(true);
        // TempTimer is a static shared value; it is seeded here with count and read back in
        // FixedUpdate.
        Level_Timer.TempTimer = count;
        isTimerStarted = true;
    }

    // Update is called once per frame
    void Update()
    {
        Achieved.text = Points.counter.ToString();
        if (Points.counter == total)
        {
            if (!isLevelComplete)
            {
                timer.SetActive(false);
                // Disarming here keeps FixedUpdate from failing a stage that has already been won.
                isTimerStarted = false;
                controls.SetActive(false);
                isLevelComplete = true;
                Invoke("Delay", 2f);
            }
        }
     
            if (!isLevelFailed)
            {
                if (panther != null)
                {
                    if (panther.GetComponent<vThirdPersonController>().currentHealth == 0)
                    {
                        isLevelFailed = true;
                        Invoke("Failed", 2f);
                    }
                }
            }
        
    }
    void FixedUpdate()
    {
        // Armed only after TimerOn runs. Clearing isTimerStarted makes this schedule Failed once,
        // 1 s later.
        if (Level_Timer.TempTimer == 0 && isTimerStarted)
        {
            isTimerStarted = false;
            Invoke("Failed", 1f);
        }
    }


    void OnDisable()
    {
        OnEnableMan.instance.reset();
        
    }
    void Delay()
    {
        // The minimap canvas is hidden before GameManager is told, on both the win and the fail
        // path.
        miniMap.GetComponent<Canvas>().enabled = false;
        GameManager.Instance.LevelCompleted();
    }
    void Failed()
    {
        miniMap.GetComponent<Canvas>().enabled = false;
        GameManager.Instance.GameOver();

    }
}
