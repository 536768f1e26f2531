using System;
using UnityEngine;

/// <summary>
/// The jumping player of the tap-and-jump game: while alive a tap makes it jump, passing a
/// trigger raises IncreaseScore and a collision raises PlayerDead.
/// </summary>
public class playerController : MonoBehaviour {
	public enum playerStates { idle, alive, onMenu }

	/// <summary>
	/// Static so UIController can set it; idle before play, alive while playing, onMenu after death.
	/// </summary>
	public static playerStates currentState;

	public static event EventHandler IncreaseScore;
	public static event EventHandler PlayerDead;

	public Vector2 jumpForce;

	void Update () {
		if (currentState == playerStates.alive && Input.GetMouseButtonDown (0)) {
			// Velocity is zeroed first so every jump has the same height.
			GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
			GetComponent<Rigidbody2D> ().AddForce (jumpForce);
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (currentState == playerStates.alive && IncreaseScore != null)
			IncreaseScore (this, EventArgs.Empty);
	}

	void OnCollisionEnter2D (Collision2D other) {
		if (currentState != playerStates.alive)
			return;
		// Dead players no longer jump or score, and a second hit raises nothing.
		currentState = playerStates.onMenu;
		if (PlayerDead != null)
			PlayerDead (this, EventArgs.Empty);
	}
}
