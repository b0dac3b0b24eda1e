/*
 * Draws editor gizmo lines between successive child transforms, skipping the segment from the root
 * to the first child.
 */
using UnityEngine;

public class PathShow : MonoBehaviour {

	public Transform[] AllPaths;
	
	public Color Cgizmoz;

	void OnDrawGizmos()
	{
		AllPaths = this.transform.GetComponentsInChildren<Transform>();
		for (int f = 0; f < AllPaths.Length; f++)
		{
			if (f > 1 && AllPaths[f] != this.transform)
			{
				Gizmos.DrawLine(AllPaths[f - 1].position, AllPaths[f].position);
			}
		}
	}

}
