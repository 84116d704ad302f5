/*
 * Sequences a stage: fight until Points.counter reaches total, then use carry(), then reach
 * destination, all under a timer. Start shows statMent and, 1 s later, the first statement.
 * start() fades black in, destroys civil and enables injured and the third-person camera, then
 * fades out and shows the minimap, panel and controls. delay1 follows with statement2, and Timer
 * arms the countdown 3 s after that. FixedUpdate fails the stage if health reaches zero or the
 * timer drops to 1 or below; the public Delay completes it.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Invector;
using Invector.CharacterController;
public class Level5 : MonoBehaviour
{
    public GameObject controls;
    public GameObject[] zombies;
    public GameObject panel;
    public Image image, pantherImg, BigImag,black;
    public int total;
    /// <summary>
    /// carry() sets this marker's sizes to 0.
    /// </summary>
    public bl_MiniMapItem map;
    public int count;
    public Text Point;
    public Text Achieved;
    public GameObject panther,statMent;
    public static Level5 instance;
    public string statement;
    public string statement2;
    public string statement3;
    public GameObject punch, kick,civil,injured,tps,animCam,injuredArm,miniMap,fly,carryButon,destination;
    public v_AIController health, health1;
    bool isLevelComplete, isTimerStarted;
    public GameObject timer;
    public EventSystem events;
    bool state, state2, state3, isComplete;
    public RootMotion.FinalIK.FullBodyBipedIK land,air;
    public GameObject enemy1, enemy2;
    void Awake()
    {

    }
    void OnEnable()
    {
        Points.counter = 0;
        panther = GameObject.FindGameObjectWithTag("Player");
        panther.transform.position = transform.position;
        panther.transform.rotation = transform.rotation;
    }
    // Use this for initialization
    void Start()
    {


        Point.text = total.ToString();
        statMent.SetActive(true);
        Invoke("delay", 1);

    }
    public void start()
    {
      
        black.DOFade(1,1).OnComplete(()=> {
            statMent.SetActive(false);
            animCam.SetActive(false);
            Destroy(civil);
            injured.SetActive(true);
            tps.GetComponent<Camera>().enabled = true;
            black.DOFade(0, 1).OnComplete(()=> {
                miniMap.GetComponent<Canvas>().enabled = true;
                panel.SetActive(true);
                controls.SetActive(true);
                // delay1 runs 1 s after the fade out, and Timer 3 s after that, so the countdown
                // starts about 6 s after start().
                Invoke("delay1", 1f);
            });
        });
    }
    public void carry()
    {
        black.DOFade(1,1).OnComplete(()=> {
            // Drops the marker's on-screen and off-screen sizes to 0, leaving the component in
            // place.
            map.Size = 0;
            map.OffScreenSize = 0;
            statMent.SetActive(false);
            // The land IK is enabled alongside injuredArm while the screen is black, so the swap
            // is not seen.
            land.enabled = true;
            injured.SetActive(false);
            injuredArm.SetActive(true);
            carryButon.SetActive(false);
            black.DOFade(0, 1).OnComplete(()=> {
                destination.SetActive(true);
            });
        });
    }
    void delay()
    {
    
        Statment.instance.fillText(statement);
    }
    void delay1()
    {
       
        Mission.instance.fillText(statement2);
        controls.SetActive(true);
        controls.GetComponent<Canvas>().enabled = true;
        Invoke("Timer", 3f);
    }
    void Timer()
    {
        fly.SetActive(true);
        timer.SetActive(true);
        Level_Timer.TempTimer = count;
        // Arms the fail checks in FixedUpdate.
        isTimerStarted = true;
    }
    // Update is called once per frame
    void Update()
    {
        Achieved.text = Points.counter.ToString();
        if (Points.counter == total && !isLevelComplete)
        {
            // The collider on injured is enabled only after the counter target is met; until then
            // it stays as the scene left it.
            injured.GetComponent<BoxCollider>().enabled = true;
            statMent.SetActive(true);
            // Meeting total does not end the stage; it only opens the carry step, and completion
            // comes through Delay.
            isLevelComplete = true;
            Invoke("textDelay", 0.5f);
        }

       

    }
    void FixedUpdate()
    {
        if (isTimerStarted)
        {
            // One check covers both causes; for example, health 0, or TempTimer at 1, disarms the
            // check and schedules Failed 2 s later.
            if (panther.GetComponent<vThirdPersonController>().currentHealth==0||Level_Timer.TempTimer<=1)
            {
               timer.SetActive(false);
                controls.SetActive(false);
                isTimerStarted = false;
                Invoke("Failed", 2f);
            }
        }
       
    }
    void textDelay()
    {
        Statment.instance.fillText("Take the pateint to hospital");
       
    }
    void OnDisable()
    {
        OnEnableMan.instance.reset();
    }
    public void Delay()
    {
        
        miniMap.GetComponent<Canvas>().enabled = false;
        timer.SetActive(false);
        controls.SetActive(false);
        // Disarming stops FixedUpdate from failing the stage after it is completed.
        isTimerStarted = false;
        GameManager.Instance.LevelCompleted();
    }
    void Failed()
    {
        miniMap.GetComponent<Canvas>().enabled = false;
        GameManager.Instance.GameOver();
    }
}
