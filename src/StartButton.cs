/*
 * Draws a texture-sized button below screen centre that loads scene 1 when clicked.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {
	
	public Texture sausageStart;
	public GUIStyle customSkin;
	void OnGUI ()
	{
		if(GUI.Button(new Rect(Screen.width/2 - 128 , Screen.height/2 + 200 , sausageStart.width , sausageStart.height) , sausageStart , customSkin))
		{
			Application.LoadLevel(1);
		}
	}
}
