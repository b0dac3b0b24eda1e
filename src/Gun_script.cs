using UnityEngine;

/// <summary>
/// White is the idle colour; hovering tints the material yellow until the pointer leaves.
/// </summary>
public class Gun_script : MonoBehaviour {

	public Material newMat;

	// Use this for initialization
	void Start () {
		newMat.color = Color.white;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseOver(){
		newMat.color = Color.yellow;
	}

	void OnMouseExit() {
		newMat.color = Color.white;
	}
}
