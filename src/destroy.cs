using UnityEngine;

public class destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this object 0.4 seconds after it starts.
		Destroy (this.gameObject,.4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
