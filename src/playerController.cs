using System;
using UnityEngine;

/// <summary>
/// The jumping player of the tap-and-jump game.
/// </summary>
public class playerController : MonoBehaviour {
	public enum playerStates { idle, alive, onMenu }

	public static playerStates currentState;

	public static event EventHandler IncreaseScore;
	public static event EventHandler PlayerDead;
}
