using UnityEngine;

public class LoadingScropt : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Scene 2 is loaded in the background while this loading scene stays visible.
		Application.LoadLevelAsync (2);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
