/*
 * On Start, spawns MakePrefeb as a child at this position. While DeadTime is above zero, Update
 * schedules the child's destruction after DeadTime seconds and spawns a replacement once it is
 * gone, so the effect repeats. With DeadTime at zero or below, the first instance stays.
 */
using UnityEngine;

public class csPrefebMake : MonoBehaviour {

	public Transform MakePrefeb;
	private Transform _MakePrefeb;

	public float DeadTime;
	// Use this for initialization
	void Start () {
		_MakePrefeb = Instantiate (MakePrefeb,transform.position,	Quaternion.identity);
		_MakePrefeb.transform.parent = transform;
		
	}
	
	void Update () {
		if (DeadTime <= 0f) return;

		if (_MakePrefeb) {
			Destroy (_MakePrefeb.gameObject, DeadTime);
		} else if(!_MakePrefeb) {
			_MakePrefeb =  Instantiate (MakePrefeb,transform.position, Quaternion.identity);
			_MakePrefeb.transform.parent  = transform;      
		}
	}
}
