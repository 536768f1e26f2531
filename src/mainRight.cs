/*
 * Same spike motion as mainLeft for the right wall, but the spike slides opposite to MoveVector
 * and, at MoveSpeed 0.5, more slowly.
 */
using System;
using UnityEngine;

public class mainRight : MonoBehaviour
{
	public Vector3 MoveVector = Vector3.up;

    public float MoveRange = 2f;

    public float MoveSpeed = 0.5f;

    public bool Expand;

	public bool Retract;

	private bool work;

	private mainRight _mainRight;

	private float time;

	private Vector3 startPosition;

	private void Start()
	{
		_mainRight = this;
		startPosition = _mainRight.transform.position;
		time = Time.timeSinceLevelLoad;
	}

	private void Update()
	{
		if (Expand)
		{
			if (!work)
			{
				work = true;
				startPosition = _mainRight.transform.position;
				time = Time.timeSinceLevelLoad;
			}
        	// With MoveSpeed 0.5 the sine reaches 0.97 after about 2.65 s, about 1.94 units out.
        	_mainRight.transform.position = startPosition - MoveVector * (MoveRange * (float)Math.Sin((Time.timeSinceLevelLoad - time) * MoveSpeed));

		}

		// Stops the move near the end of its range, at the same angle as the move above.
		if (Math.Sin((Time.timeSinceLevelLoad - time) * MoveSpeed) > 0.97)
		{
			Expand = false;
			work = false;
		}
		if (Retract)
		{
			Expand = false;
			if (!work)
			{
				work = true;
				time = Time.timeSinceLevelLoad;
			}
            // Retract resets the clock only when no move is running, then clears both flags and
            // returns the spike to where the last move began.
            Retract = false;
			work = false;
			_mainRight.transform.position = startPosition;
		}
	}
}
