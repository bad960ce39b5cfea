/*
 * Destroys objects entering this trigger, destroying the collider's direct parent instead when it
 * has one.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.transform.parent) {
			Destroy (other.gameObject.transform.parent.gameObject);
		} else {
			Destroy (other.gameObject);
		}
	
	}
}
