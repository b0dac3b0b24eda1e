using UnityEngine;

/// <summary>
/// A creature's own script; Hit_Body switches it off when the creature dies.
/// </summary>
public class CharterScript : MonoBehaviour {
}
