/*
 * Drives a stage's start, win and loss. OnEnable zeroes Points.counter, claims the static instance
 * if it is unset and places the Player-tagged object at this object's pose. start() fades image in
 * over 1 s, swaps animCam for the third-person camera, then fades out and shows fly and the panel.
 * delay and delay1 then show the mission text, followed by the controls and the minimap. Update
 * completes the stage when Points.counter equals total and fails it when the player's health is
 * zero, each 2 s later and each latched by its own flag.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Invector;
using Invector.CharacterController;
public class Level10 : MonoBehaviour
{
    public GameObject controls;
    public GameObject animCam,tps,miniMap,fly;
    public GameObject[] zombies;
    public GameObject panel;
    public Image image,pantherImg,BigImag;
    public int total;
    public GameObject panther;
    public int count;
    public Text Point;
    public Text Achieved;
    public static Level10 instance;
    public string statement;
    public string statement2;
    public string statement3;
    public GameObject punch, kick;
    public v_AIController health, health1;
    bool  isLevelComplete, isLevelFailed;
    public EventSystem events;
    bool state, state2, state3,isComplete;
    void OnEnable()
    {
        Points.counter = 0;
        // Keeps the first enabled Level10; a later one does not replace it, and nothing here
        // clears it.
        if (instance == null)
        {
            instance = this;
        }
        panther = GameObject.FindGameObjectWithTag("Player");
        panther.transform.position = transform.position;
        panther.transform.rotation = transform.rotation;

    }
    public void start()
    {
        image.DOFade(1,1).OnComplete(()=> {

            animCam.SetActive(false);
            tps.GetComponent<Camera>().enabled = true;
            image.DOFade(0, 1).OnComplete(()=> {
                fly.SetActive(true);
                panel.SetActive(true);
                // The mission text follows about 0.01 s after the fade ends and the controls 0.5 s
                // after that, about 2.5 s after start().
                Invoke("delay", 0.01f);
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
        miniMap.GetComponent<Canvas>().enabled = true;
    }
  
  
    // Update is called once per frame
    void Update()
    {
        Achieved.text = Points.counter.ToString();
        // Fires on exact equality: with total = 10 it fires when the counter reads 10, and
        // isLevelComplete stops it repeating on later frames.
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
                // panther is dereferenced every frame until failure, so it must stay a live object
                // with a vThirdPersonController.
                if (panther.GetComponent<vThirdPersonController>().currentHealth == 0)
                {
                    isLevelFailed = true;
                    Invoke("Failed", 2f);
                }
        }
    }
 
    void OnDisable()
    {
        // Zeroing the static counter here as well as in OnEnable keeps a leftover score from
        // reaching the next stage.
        OnEnableMan.instance.reset();
        Points.counter = 0;
       

    }
    void Delay()
    {
        miniMap.GetComponent<Canvas>().enabled = false;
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
