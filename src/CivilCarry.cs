/*
 * Pickup flow for a civilian. A Player entering the trigger shows button, and carry() fades img to
 * opaque, then hides the minimap icon and button, enables the IK and shows man and marker. One
 * second later iconRemove deactivates this object and fades img back out.
 */
using DG.Tweening;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;

public class CivilCarry : MonoBehaviour
{
    public GameObject button;
    public GameObject man;
    public GameObject marker;
    public Image img;
    public FullBodyBipedIK ik;
    public bl_MiniMapItem icon;
    static TweenCallback dx;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            button.SetActive(true);
        }
    }

    public void carry()
    {
        img.DOFade(1, 1).OnComplete(() =>
        {
            // Setting both sizes to 0 hides this civilian's minimap item both on screen and at the
            // screen edge.
            icon.Size = 0;
            icon.OffScreenSize = 0;
            button.SetActive(false);
            ik.enabled = true;
            man.SetActive(true);
            marker.SetActive(true);
            Invoke("iconRemove",1);
        });
    }

    void iconRemove()
    {
        gameObject.SetActive(false);
        img.DOFade(0, 1).OnComplete(() =>
            {
            });
    }
}
