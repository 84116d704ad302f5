/*
 * On start, pushes each listed bike part with a random impulse and turns its gravity off, so the
 * parts scatter and drift.
 */
using UnityEngine;

public class AddRandomForce : MonoBehaviour {

    public float SideForce;
    public float UpForce;
    public GameObject[] BikeComponents;

	// Use this for initialization
	void Start () {

        foreach (GameObject Component in BikeComponents)
        {
            // Each axis gets a value in [0, SideForce] or [0, UpForce], so parts only move in the
            // positive directions; every part needs a Rigidbody.
            Component.GetComponent<Rigidbody>().AddForce(Random.Range(0,SideForce), Random.Range(0,UpForce), Random.Range(0,SideForce), ForceMode.Impulse);
            Component.GetComponent<Rigidbody>().useGravity = false;
        }
	}
	
}
