using System;
using UnityEngine;

/// <summary>
/// Handles the rotation of the camera.
/// </summary>
public class CameraController : MonoBehaviour
{
	/// <summary>
	/// The rate to slow the rotation of the camera down on.
	/// </summary>
	[Tooltip("The rate to slow the rotation down on.")]
	[SerializeField, Range(0, 1)]
	private float _lerpRate;

	/// <summary>
	/// Pending rotation on each axis. Mouse input adds to it, and Update decays it toward zero.
	/// </summary>
	private float _xRotation, _yRotation;

	/// <summary>
	/// Rotates the camera by a given ammount.
	/// </summary>
	/// <param name="xMovement">Amount to rotate along the x-axis.</param>
	/// <param name="yMovement">Amount to rotate along the y-axis.</param>
	private void Rotate(float xMovement, float yMovement)
	{
		_xRotation += xMovement;
		_yRotation += yMovement;
	}

	private void Start()
	{
		InputManager.MouseMoved += Rotate;
	}

	private void Update()
	{
		//Lerps to create a slow down effect for the camera.
		_xRotation = Mathf.Lerp(_xRotation, 0, _lerpRate);
		_yRotation = Mathf.Lerp(_yRotation, 0, _lerpRate);

		// Applied every frame, so one mouse move turns into a shrinking series of rotations. With
		// a rate of 0.5, an input of 10 gives 5, 2.5, 1.25 and so on, about 10 degrees in total. Y
		// movement turns the z axis, negated.
		transform.eulerAngles += new Vector3(0, _xRotation, -_yRotation);
	}

	private void OnDestroy()
	{
		// Removes the handler from the static event so it is not called on a destroyed object.
		InputManager.MouseMoved -= Rotate;
	}
}
