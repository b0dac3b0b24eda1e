// Stand-in for NGUI's UILabel and UIButton: the UI kit is not on this machine. A label holds its
// text and colour; a button holds its sprite name and the handler the scene wires to it (NGUI's
// onClick), which the host calls when the player presses it.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	public Action onClick;
}
