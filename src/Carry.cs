/*
 * Trigger zone that shows button while an object tagged Player is inside. On entry it also shows
 * marker and writes s through Statment.instance, first clearing the text with an empty string.
 * Leaving hides only the button, so the marker stays visible.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Carry : MonoBehaviour
{
    public GameObject button;
	public GameObject marker;
    public string s;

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
			marker.SetActive(true);
            Statment.instance.fillText(string.Empty);
            Statment.instance.fillText(s);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            button.SetActive(false);
        }
    }
}
