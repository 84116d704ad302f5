/*
 * Runs one stage's scripted flow. On enable it turns off the third-person camera and moves the
 * object tagged Player to this object's position and rotation. start() turns that camera back on
 * and shows the panel, then chained Invoke calls show the statement text and the controls and
 * minimap canvases. carry() and LegZombie() hide scene swaps behind fades of image. Update copies
 * Points.counter into Achieved and schedules Failed once the player's health reads zero, while
 * Delay ends the stage through GameManager.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Invector;
using Invector.CharacterController;
public class Level1 : MonoBehaviour
{
    public GameObject controls;
    public GameObject zombie;
    public GameObject attack;
    public GameObject zombie2;
    public GameObject control;
    public GameObject minimap;
    public GameObject button;
    public GameObject panel;
    public GameObject panther;
    public Image image;
    public int total;
    GameObject TempCont;
    public Text Point;
    public Text Achieved;
    public static Level1 instance;
    public string statement;
    public string statement2;
    public string statement3;
    public GameObject punch, kick, tps,animCam,model,modelInarm;
    public v_AIController health, health1;
    public Invector.CharacterController.vThirdPersonController controller;
    /// <summary>
    /// Latches the fail path so Update schedules Failed once, not on every frame while health stays
    /// at zero.
    /// </summary>
    bool  isLevelFailed;
    public EventSystem events;
    bool state, state2, state3,isComplete;
    void Awake()
    {

    }
    void OnEnable()
    {
        // The camera stays off until start() enables it again, in the same step that deactivates
        // animCam.
        tps.GetComponent<Camera>().enabled = false;
        // The first object tagged Player is taken by search; if none is active the search returns
        // null and the next line throws.
        panther = GameObject.FindGameObjectWithTag("Player");
        panther.transform.position =transform.position;
        panther.transform.rotation = transform.rotation;
    }
    // Use this for initialization
    void Start ()
    {
       
     

    }
   public void start()
    {
        Point.text = total.ToString();
        panel.SetActive(true);
       // Invoke finds the method by its name string, so renaming delay breaks this silently. The
       // statement appears 0.1 s after the panel, and the controls 1 s after that, about 1.1 s in
       // all.
       Invoke("delay",0.1f);
        tps.GetComponent<Camera>().enabled = true;
        animCam.SetActive(false);
    }
    void delay()
    {
        Statment.instance.fillText(statement);
        Invoke("delay1", 1f);
    }
    void delay1()
    {
        minimap.GetComponent<Canvas>().enabled = true;
        controls.SetActive(true);
        controls.GetComponent<Canvas>().enabled = true;
    }
    public void carry()
    {
        // The image fades to opaque over 1 s, and the model is swapped for modelInarm with
        // full-body IK while the screen is covered. It then fades back over 1 s, so the minimap
        // canvas returns about 2 s after the call.
        image.DOFade(1, 1).OnComplete(() =>
        {
            
            button.SetActive(false);
            panther.GetComponent<RootMotion.FinalIK.FullBodyBipedIK>().enabled = true;
            model.SetActive(false);
            modelInarm.SetActive(true);
            image.DOFade(0, 1).OnComplete(() =>
            {
                minimap.GetComponent<Canvas>().enabled = true;
            });
        });
        
    }
    public void showZombie()
    {
        this.zombie.SetActive(true);
        panel.SetActive(true);
        punch.SetActive(true);
        state2 =true;
    }
    /// <summary>
    /// It hides punch and fades image in over 2 s, enabling zombie2 and clearing the statement
    /// while covered. It then fades out over 1 s, shows kick with statement3, deactivates the image
    /// object and sets state3.
    /// </summary>
    void LegZombie()
    {
        punch.SetActive(false);
        image.gameObject.SetActive(true);
        panel.SetActive(false);
        image.DOFade(1, 2).OnComplete(()=> {
            zombie2.SetActive(true);
            Statment.instance.fillText(string.Empty);
            image.DOFade(0, 1).OnComplete(()=> {
                panel.SetActive(true);
                kick.SetActive(true);
                Statment.instance.fillText(statement3);
                image.gameObject.SetActive(false);
                state3 = true;
            });
        });
    }
	// Update is called once per frame
	void Update ()
    {
        Achieved.text = Points.counter.ToString();
     
        if (!isLevelFailed)
        {
            // Failed destroys panther, and Unity's overloaded == then reports it as null, so this
            // check skips GetComponent on a destroyed object.
            if (panther != null)
            {
                // Only a value of exactly zero takes this branch.
                if (panther.GetComponent<vThirdPersonController>().currentHealth == 0)
                {
                   
                    panel.SetActive(false);
                    isLevelFailed = true;
                    Invoke("Failed", 2f);
                }
            }
        }
    }
   
    void OnDisable()
    {
        // OnEnableMan.instance is dereferenced, so it must still exist whenever this object is
        // disabled.
        OnEnableMan.instance.reset();
        Points.counter = 0;
        
    }
  /// <summary>
  /// Update here only checks for failure, so completion goes through this public method.
  /// </summary>
  public  void Delay()
    {
        panel.SetActive(false);
        controls.SetActive(false);
        
       GameManager.Instance.LevelCompleted();
      
        
    }
    void Failed()
    {
        Destroy(panther);
        GameManager.Instance.GameOver();
    }
}
