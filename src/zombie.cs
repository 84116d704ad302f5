/*
 * Replaces this object with a ragdoll prefab after two separate collisions with objects tagged
 * Ignore Ragdoll.
 */
using UnityEngine;

public class zombie : MonoBehaviour {

	int hitCount;

	public GameObject ragdoll;

	Animator anim;

	bool state;

	// Use this for initialization
	void Start ()
	{
		
	}


	private void OnEnable()
	{
		anim = GetComponent<Animator>();
	}


	// Update is called once per frame
	void Update () {
		
	}

	private void OnCollisionEnter(Collision collision)
	{
		// The flag stops one continuing contact from counting twice.
		if (collision.gameObject.tag == "Ignore Ragdoll" && state == false)
		{		
			state = true;

			print("aa");

			hitCount++;

			if (hitCount == 2)
			{
				print("bb");
				Instantiate(ragdoll, transform.position, Quaternion.identity);
				Destroy(gameObject);				
			}
			
		}

	}

	private void OnCollisionExit(Collision collision)
	{
		// Any contact ending clears the flag, so the next tagged hit counts again.
		state = false;
	}


}
