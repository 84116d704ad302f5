/*
 * Runs a stage that opens with a black fade and is won once Points.counter reaches 30. OnEnable
 * zeroes the counter and gives pantherImg and BigImag to Effect's static fields. Start places the
 * Player-tagged object at this object's pose and shows total in Point. start() fades black in and
 * out, then enables panel, fly, the third-person camera, controls and the minimap, with the
 * mission text 0.2 s later. Update only watches for the win.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Invector;
public class Level2 : MonoBehaviour
{
    public GameObject controls;
    public GameObject zombie;
    public GameObject attack;
    public GameObject zombie2;
    public GameObject zombie3;
    public GameObject zombie4;
    public GameObject miniMap,panel,fly;
    public Image image,pantherImg,BigImag,black;
    int id;
    public static Level2 instance;
    public int total;
    public Text Point;
    public Text Achieved;
    public string statement;
    public string statement2;
    public string statement3;
    public GameObject panther;
    public GameObject smash;
    public GameObject tps;
    public v_AIController health,health1;
    public EventSystem events; 
    bool state, state2, state3,isComplete;
    void OnEnable()
    {
        Points.counter = 0;
       
        // These fields are static, so the level enabled most recently decides which images Effect
        // uses.
        Effect.pantherImg = pantherImg;
        Effect.BigImg = BigImag;
    }
    // Use this for initialization
    void Start()
    {
       
        Point.text = total.ToString();
        // Placed in Start, so this runs once per component lifetime, not on every re-enable as
        // OnEnable does.
        panther = GameObject.FindGameObjectWithTag("Player");
        panther.transform.position = transform.position;
        panther.transform.rotation = transform.rotation;
       

    }
    public void start()
    {
        // Two chained 1 s fades, so the stage UI appears about 2 s after start().
        black.DOFade(1, 1).OnComplete(()=> {
            black.DOFade(0, 1).OnComplete(()=> {
                panel.SetActive(true);
                Invoke("delay", 0.2f);
                fly.SetActive(true);
                tps.GetComponent<Camera>().enabled = true;
                controls.SetActive(true);
                miniMap.GetComponent<Canvas>().enabled = true;

            });
        });
    }
    void delay()
    {
        Mission.instance.fillText(statement);
    }
    // Update is called once per frame
    void Update()
    {
    
        Achieved.text = Points.counter.ToString();
        // The win is checked against the literal 30, not total. state3 latches so Delay is
        // scheduled once, 2 s after the panel and controls are hidden.
        if (Points.counter == 30 && !state3)
        {
            panel.SetActive(false);
            state3 = true;
            controls.SetActive(false);
            Invoke("Delay", 2f);
        }
    }

    void Delay()
    {
        miniMap.GetComponent<Canvas>().enabled = false;
        controls.SetActive(false);
        GameManager.Instance.LevelCompleted();
    }
    void OnDisable()
    {
        OnEnableMan.instance.reset();
    }
}
