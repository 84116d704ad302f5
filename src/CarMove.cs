/*
 * Plays a short intro. The object tweens along Z to val over 2 seconds and shakes, img fades in
 * over 1 second, then cam1 is swapped for cam2, man appears and img fades back out.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CarMove : MonoBehaviour
{
    public Transform pos;
    public float val;
    public Rigidbody rigid;
    public Image img;
    public GameObject man;
    public GameObject cam1;
    public GameObject cam2;

    // Use this for initialization
    void Start()
    {
        // The camera swap and man's activation run only after img has reached full opacity.
        transform.DOMoveZ(val, 2f).OnComplete(() => {transform.DOShakePosition(0.5f, 0.05f, 10, 90, false, true); img.DOFade(1, 1).OnComplete(() => {cam1.SetActive(false); cam2.SetActive(true); man.SetActive(true); img.DOFade(0, 1); }); });
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void FixedUpdate()
    {
    }
}
