/*
 * Runs a timed stage. OnEnable sets RescueFire.var to 0 and places the Player-tagged object at
 * this object's pose. start() fades image in, turns off animCam, then fades out and shows the
 * minimap, the third-person camera and the panel. delay and delay1 show the mission text, the
 * controls and flyButton, and TimeDelay follows 2 s later to seed Level_Timer.TempTimer with total
 * and arm the check. FixedUpdate fails the stage once the timer drops to 1 or below, and the
 * public Delay ends it as completed.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Invector;
public class Level4 : MonoBehaviour
{
    public GameObject controls,flyButton;
    public GameObject timer;
    public GameObject[] zombies;
    public GameObject panel;
    public Image image;
    public int total;
    public int count;
    public GameObject panther,man;
    public Text Point;
    public Text Achieved;
    public static Level4 instance;
    public string statement;
    public string statement2;
    public string statement3;
    public GameObject punch, kick,miniMap,tps,animCam;
    public v_AIController health, health1;
    bool isTimerStarted, isLevelFailed;
    public EventSystem events;
    bool state, state2, state3,isComplete;
    void OnEnable()
    {
        RescueFire.var = 0;
        panther = GameObject.FindGameObjectWithTag("Player");
        panther.transform.position = transform.position;
        panther.transform.rotation = transform.rotation;
    }
    void Awake()
    {
    }
    public void carry()
    {
        // A 1 s fade in, man enabled while the screen is covered, then a 1 s fade out with no
        // follow-up.
        image.DOFade(1,1).OnComplete(()=> {
            man.SetActive(true);
            image.DOFade(0, 1);
        });
        
    }
    public void start()
    {
        
       image.DOFade(1, 1).OnComplete(()=> {
           animCam.SetActive(false);
           image.DOFade(0, 1).OnComplete(()=> {
             
               miniMap.GetComponent<Canvas>().enabled = true;
               tps.GetComponent<Camera>().enabled = true;
               panel.SetActive(true);
               // About 0.1 s after the fade, the mission text appears, and the controls 0.5 s
               // later; the timer starts 2 s after that.
               Invoke("delay",0.1f);
              
           });
       });
        
    }
    void delay()
    {
       
        Mission.instance.fillText(statement);
        Invoke("delay1", 0.5f);
    }
    void delay1()
    {
       
        controls.SetActive(true);
        controls.GetComponent<Canvas>().enabled = true;
        miniMap.SetActive(true);
        flyButton.SetActive(true);
        Invoke("TimeDelay", 2f);
    }
    void TimeDelay()
    {

        timer.SetActive(true);
        // Here total is the timer's starting value, not a point target.
        Level_Timer.TempTimer = total;
        // FixedUpdate fails the stage only while the timer is started.
        isTimerStarted = true;
    }
    void Update()
    {
        Achieved.text = Points.counter.ToString();
      

    }
    void FixedUpdate()
    {
        // The threshold is 1, so the fail path runs as soon as TempTimer reads 1 or less, not only
        // at 0.
        if (Level_Timer.TempTimer <= 1)
        {
            if (isTimerStarted)
            {
                timer.SetActive(false);
                controls.SetActive(false);
                // Disarming makes Failed scheduled once, 2 s later, after the timer and controls
                // are hidden.
                isTimerStarted = false;
                Invoke("Failed", 2f);
            }
        }
    }
    
    void OnDisable()
    {
        OnEnableMan.instance.reset();
        Points.counter = 0;
      
    }
    public void Delay()
    {
        miniMap.GetComponent<Canvas>().enabled = false;
        controls.SetActive(false);
        // Clearing the flag before reporting completion stops FixedUpdate from scheduling Failed
        // afterwards.
        isTimerStarted = false;
        timer.SetActive(false);
        controls.SetActive(false);
        GameManager.Instance.LevelCompleted();
    }
    void Failed()
    {
        miniMap.GetComponent<Canvas>().enabled = false;
        controls.SetActive(false);
        GameManager.Instance.GameOver();
    }
}
