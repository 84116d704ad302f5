/*
 * Component whose only method, Update, has an empty body.
 */
using UnityEngine;

public class csAnimationPlay : MonoBehaviour {

	private void Update () {
		
	}
}
