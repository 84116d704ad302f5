using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CarStay : MonoBehaviour
{
    public Transform pos;
    public float val;
    public Rigidbody rigid;
    // Use this for initialization
    void Start()
    {
        // Same arrival as CarMove but with no fade or camera cut.
        transform.DOMoveZ(val, 2f).OnComplete(() => { transform.DOShakePosition(.5f, 0.05f, 10, 90, false, true); });
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void FixedUpdate()
    {
    }
}
