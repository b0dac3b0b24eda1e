/*
 * Moves this object toward target at speed units per second, and on arrival starts one coroutine
 * that, after a one-second wait, shows the player and the first five enemies, then after another
 * second the enemy creator.
 */
using UnityEngine;
using System.Collections;

public class HelicopterController : MonoBehaviour {
	public Transform target;
	public Transform player;
	public Transform enemyCreater;
	public float speed;
	public GameObject[] enemiesToActive;
	private bool isPlayerActive=false;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards (transform.position, target.position, speed * Time.deltaTime);
		// Exact equality works because MoveTowards stops on the target itself; the flag stops a
		// new coroutine starting every frame.
		if (transform.position == target.position && !isPlayerActive) 
		{
			StartCoroutine ("HelliFanOff",1f);
			isPlayerActive = true;
		}
	}
	IEnumerator HelliFanOff(float t)
	{
		yield return new WaitForSeconds (t);
		player.gameObject.SetActive (true);
		enemiesToActive [0].SetActive (true);
		enemiesToActive [1].SetActive (true);
		enemiesToActive [2].SetActive (true);
		enemiesToActive [3].SetActive (true);
		enemiesToActive [4].SetActive (true);
		yield return new WaitForSeconds (t);
		enemyCreater.gameObject.SetActive (true);
	}
}
