/*
 * Lifts a rigidbody between two FullBodyBipedIK setups: fly() starts a climb with the air IK, and
 * FixedUpdate raises the body until height 17, then freezes Y. nofly() restores rotation-only
 * constraints and enables the land IK only if man or man2 is active.
 */
using UnityEngine;

using RootMotion;
using RootMotion.FinalIK;


public class udiudijawan : MonoBehaviour
{

	Rigidbody rigid;

	public FullBodyBipedIK air;
	public FullBodyBipedIK land;

	private Vector3 vect;



	public GameObject man;
	public GameObject man2;

	bool state;

	public float var;

	// Use this for initialization
	void Start ()
	{
		rigid = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void FixedUpdate ()
	{


		if (state == true)
		{
			if (transform.position.y < 17f)
			{
				// Speed grows by var each physics step while x and z stay zero: with var 0.5,
				// after four steps upward velocity is 2.
				vect += new Vector3(0, var, 0);
				rigid.velocity = vect;
			}

			if (transform.position.y >= 17f)
			{

				rigid.constraints = RigidbodyConstraints.FreezePositionY;

			}

		}
		else
		{
			rigid.constraints &= ~RigidbodyConstraints.FreezePositionY;
			rigid.constraints = RigidbodyConstraints.FreezeRotation;
		}

	}

	public void fly()
	{
		state = true;
		vect = Vector3.zero;
		air.enabled = true;
		land.enabled = false;

	}

	public void nofly()
	{
		if (man.active == true || man2.active == true)
		{
			state = false;
			air.enabled = false;
			land.enabled = true;
		}
		else
		{
			state = false;
			air.enabled = false;
			land.enabled = false;
		}
	}


	private void OnDisable()
	{
		print("disble");
	}
	private void OnDestroy()
	{
		print("destroy");
	}
}
