/*
 * Shows one screen under /UI Root/Camera at a time and keeps a stack of the screens opened.
 * StartInterface must run first: it leaves only child 0 active and seeds the stack with it.
 * LoadScreen hides the top screen and shows the named child. GoBack never pops the last screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyScreensLoader : MonoBehaviour {
	
	//the screens shown, the current one on top
	private Stack<GameObject> screens = new Stack<GameObject>();
	
	public void StartInterface(){
		Transform camera = GameObject.Find("/UI Root/Camera").transform;
		for (int i = camera.childCount - 1; i >= 0; i--) {
			camera.GetChild(i).gameObject.SetActive(i == 0);
		}
		screens.Clear();
		screens.Push(camera.GetChild(0).gameObject);
	}
	
	public void LoadScreen(string screenName){
		GameObject screen = GameObject.Find("/UI Root/Camera").transform.Find(screenName).gameObject;
		screens.Peek().SetActive(false);
		screens.Push(screen);
		screen.SetActive(true);
	}
	
	public void GoBack(){
		if (screens.Count < 2) {
			return;
		}
		screens.Pop().SetActive(false);
		screens.Peek().SetActive(true);
	}
}
