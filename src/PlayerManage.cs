/*
 * Places the player by level at scene start: indices 1 to 4 move PlayerPosition onto the PosLevel2
 * to PosLevel5 markers. Index 0, or any other value, leaves the player at its scene position. Each
 * frame it also clears GlobalScripts.HeadShot whenever it finds it set.
 */
using UnityEngine;

public class PlayerManage : MonoBehaviour 
{	
	public UILabel Body_PartName;
	public GameObject Body_PartParent;
	public GameObject PlayerPosition;
	public GameObject PosLevel2;
	public GameObject PosLevel3;
	public GameObject PosLevel4;
	public GameObject PosLevel5;
	private Vector3 pos;
	private Vector3 pos2;
	private Vector3 pos3;
	private Vector3 pos4;
	private Vector3 pos5;
	public bool st = false;
    
    // Use this for initialization
    void Start () 
    {
		pos = PlayerPosition.transform.position;
		pos2 = PosLevel2.transform.position;
		pos3 = PosLevel3.transform.position;
		pos4 = PosLevel4.transform.position;
		pos5 = PosLevel5.transform.position;
		
		if(GlobalScripts.CurrLevelIndex == 1)
		{
			PlayerPosition.transform.position = pos2;
		}
		else if(GlobalScripts.CurrLevelIndex == 2)
		{
			PlayerPosition.transform.position = pos3;
		}
		else if(GlobalScripts.CurrLevelIndex == 3)
		{
			PlayerPosition.transform.position = pos4;
		}
		else if(GlobalScripts.CurrLevelIndex == 4)
		{
			PlayerPosition.transform.position = pos5;
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Cleared as soon as it is seen, so a headshot flag set by another script lasts at most
		// until this Update runs.
		if(GlobalScripts.HeadShot==true)
		{
			GlobalScripts.HeadShot=false;
		}
	}
	
}
