/*
 * On each left click, shakes this object and, if a main-camera ray hits within 100 units, pushes
 * nearby rigidbodies away and spawns an explosion effect that is destroyed after three seconds.
 */
using UnityEngine;
using System.Collections;

public class ExplosionScript : MonoBehaviour {
	public GameObject explosion;
	public Vector3 originalPosition;
	public float force = 10;
	public float radius = 5;
	public float intensity = 0.2f;
	
	// Use this for initialization
	void Start () {
		// Each shake jitters around this start position and snaps back to it, so any later
		// movement of the object is undone by a shake.
		originalPosition = transform.position;
	}
	
	IEnumerator Shake()
	{
		float time = 0;
		while (time < 0.5f)
		{
			yield return null;
			time += Time.deltaTime;
			transform.position = originalPosition + Random.insideUnitSphere * intensity;
		}
		transform.position = originalPosition;
	}
	
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			StartCoroutine(Shake());
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit,100)){
				Collider[] cols=Physics.OverlapSphere(hit.point,radius);
				foreach(Collider col in cols){
					if(col.rigidbody==null)
						continue;
					
					col.rigidbody.AddExplosionForce(force,hit.point,radius,0.5f,ForceMode.Impulse);
				}
				GameObject go=Instantiate(explosion,hit.point,Quaternion.identity)as GameObject;
				Destroy(go,3.0f);
			}
		}
	}
}
