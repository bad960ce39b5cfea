/*
 * Instantiates a random entry of obj at this position, then repeats itself after a random delay
 * between spawnMin and spawnMax.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {

	public GameObject[] obj;
	public float spawnMin = 1f;
	public float spawnMax = 2f;
	
	void Start () {
		Spawn();
	}
	
	void Spawn() {
		Instantiate(obj[Random.Range(0, obj.GetLength(0))] , transform.position , Quaternion.identity);
		Invoke("Spawn" , Random.Range(spawnMin , spawnMax));
	}
	
	
}
