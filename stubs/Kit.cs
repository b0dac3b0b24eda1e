// Stand-in for the shooter kit and Standard Assets scripts the game calls (Gun, GunHanddle,
// FPSInputController, AS_BulletHiter, AS_Bullet, AS_ActionCamera): they are not on this machine.
// Called members only; the zoom and the hit sound print what they would do.
using System;
using UnityEngine;

public class Gun : MonoBehaviour
{
	public bool Active;
	public static int number_of_missiles;
}

public class GunHanddle : MonoBehaviour
{
	public void Zoom(bool zoomIn) { Console.WriteLine(zoomIn ? "Scope: zoomed in" : "Scope: zoomed out"); }
}

public class FPSInputController : MonoBehaviour { }

public class AS_ActionCamera : MonoBehaviour { }

public class AS_Bullet : MonoBehaviour { }

/// <summary>What a bullet calls on the object it hits.</summary>
public class AS_BulletHiter : MonoBehaviour
{
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }
	public void AddAudio(Vector3 point) { Console.WriteLine("Sound: hit at " + point); }
}
