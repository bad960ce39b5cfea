/*
 * Shows a score that changes by random steps at random intervals, a button that loads scene 0, and
 * a toggle that pauses all audio.
 */
using UnityEngine;

public class GUImain : MonoBehaviour {

	public float score;
	public Texture2D menuTexture;
	public GUIStyle customSkin;
	public TextMesh pooop;
	
	public Texture2D onSound;
	public Texture2D offSound;
	
	private Texture2D soundIcon;
	private bool soundOn = true;
	
	public float scoreMin = 0.1f;
	public float scoreMax = 7;
	
	void Start () {
		scoreChange();
		soundIcon = onSound;
	}
	
	public void scoreChange(){
		// The integer overload excludes the maximum, so each step adds -1 to 4.
		score += Random.Range(-1 , 5);
		// Reschedules itself, so the single call from Start keeps the score changing every 0.1 to
		// 7 seconds by default.
		Invoke("scoreChange" , Random.Range(scoreMin , scoreMax));
	}
	
	
	void OnGUI () {
		if( GUI.Button (new Rect (10,10,100,30) , menuTexture , customSkin)){
			Application.LoadLevel(0);
		}
		
		if (GUI.Button (new Rect (Screen.width - 45, 5, 40, 40) , soundIcon , customSkin)){
			soundOn = !soundOn;
			if (soundOn == false){
				AudioListener.pause = true;
				soundIcon = offSound;
			}
			
			else{
				AudioListener.pause = false;
				soundIcon = onSound;
			}
			
		}
	}
	
	void Update () {
		pooop.text = score.ToString();
	}
}
