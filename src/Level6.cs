/*
 * Runs a timed stage that shows a bomb if time runs out. Start calls start() after 5 s; it snaps
 * image to opaque, swaps animCam for the third-person camera, then fades out over 1 s and shows
 * fly, panel and the minimap. delay and delay1 then show the mission text, the controls and the
 * timer, seeding Level_Timer.TempTimer with count. Update completes the stage when Points.counter
 * equals total and fails it when the player's health is zero. Once the timer reads 1 or less,
 * FixedUpdate shows bomb, and del hides bomb's parent and schedules Failed.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Invector;
using Invector.CharacterController;
public class Level6 : MonoBehaviour
{
    public GameObject controls,bomb,miniMap,fly;
    public GameObject timer;
    public GameObject[] zombies;
    public GameObject panel;
    public Image image, pantherImg, BigImag;
    public int total;
    public int count;
    public Text Point;
    public Text Achieved;
    public static Level6 instance;
    public GameObject panther;
    public GameObject animCam,tps;
    public string statement;
    public string statement2;
    public string statement3;
    public GameObject punch, kick;
    public v_AIController health, health1;
    bool isLevelComplete, isLevelFailed,isStarted;
    public EventSystem events;
    bool state, state2, state3,isComplete;
    void OnEnable()
    {
        Points.counter = 0;
        Effect.pantherImg = pantherImg;
        Effect.BigImg = BigImag;
        panther = GameObject.FindGameObjectWithTag("Player");
        panther.transform.position = transform.position;
        panther.transform.rotation = transform.rotation;

    }
    // Use this for initialization
    void Start()
    {
        Invoke("start", 5f);
    }
    void start()
    {
        
        // A duration of 0 makes the fade to opaque instant, so only the fade out takes a second.
        image.DOFade(1, 0).OnComplete(()=> {
            animCam.SetActive(false);
            tps.GetComponent<Camera>().enabled = true;
            image.DOFade(0, 1).OnComplete(()=> {

                fly.SetActive(true);
                panel.SetActive(true);
                miniMap.GetComponent<Canvas>().enabled = true;
                Invoke("delay", 0.1f);
            });
        });
        // This runs as soon as start() is called, before either fade completes.
        Point.text = total.ToString();
    }
    void delay()
    {
        Mission.instance.fillText(statement);
        Invoke("delay1",1);
    }
    void delay1()
    {
        controls.SetActive(true);
        controls.GetComponent<Canvas>().enabled = true;
        timer.SetActive(true);
        Level_Timer.TempTimer = count;
        // isStarted arms FixedUpdate only from this point, so TempTimer's value before seeding has
        // no effect.
        isStarted = true;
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
                controls.SetActive(false);
                // Delay follows 1 s later; isLevelComplete latches so it is scheduled once.
                Invoke("Delay", 1f);
                isLevelComplete = true;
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
    void FixedUpdate()
    {
        // isStarted is cleared, so the bomb and del are scheduled once.
        if (Level_Timer.TempTimer <= 1)
        {
            if (isStarted)
            {
                isStarted = false;
                timer.SetActive(false);
                // Setting isLevelFailed stops Update's health check from scheduling a second
                // Failed.
                isLevelFailed = true;
                bomb.SetActive(true);
                // On timeout the order is: bomb shown, its parent hidden 1 s later, and GameOver 2
                // s after that, about 3 s in all.
                Invoke("del",1);

            }
        }
     

    }
    void del()
    {
        // bomb must have a parent; deactivating the parent also hides bomb and any sibling
        // objects.
        bomb.transform.parent.gameObject.SetActive(false);
        Invoke("Failed", 2f);
    }

    void OnDisable()
    {
        OnEnableMan.instance.reset();
        // Zeroing the static counter keeps this stage's score from reaching the next one.
        Points.counter = 0;
       
    }
    void Delay()
    {
        miniMap.GetComponent<Canvas>().enabled = false;
        GameManager.Instance.LevelCompleted();
    }
    void Failed()
    {
        miniMap.GetComponent<Canvas>().enabled = false;
        GameManager.Instance.GameOver();
    }
}
