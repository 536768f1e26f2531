/*
 * Moves a left-wall spike out and back. Setting Expand slides it along MoveVector by MoveRange *
 * sin(elapsed * MoveSpeed) from where it stood, and the move stops, leaving the spike out, once
 * that sine passes 0.97. Setting Retract snaps it back to that start point and clears Expand.
 */
using System;
using UnityEngine;

public class mainLeft : MonoBehaviour
{
	public Vector3 MoveVector = Vector3.up; //(0,1,0)

    public float MoveRange = 2f;

    public float MoveSpeed = 0.9f;

    public bool Expand;

	public bool Retract;

	private bool work;

	private mainLeft _mainLeft;

    private float time;

	private Vector3 startPosition;

	private void Start()
	{
		_mainLeft = this;
		// Start runs a frame after initL creates and places the spike, so this captures its final
		// edge position.
		startPosition = _mainLeft.transform.position;
		time = Time.timeSinceLevelLoad;
	}

	private void Update()
	{
		if (Expand)
		{
			if (!work)
			{
				work = true;
				startPosition = _mainLeft.transform.position;
				time = Time.timeSinceLevelLoad;
			}
        	// With MoveSpeed 0.9 the sine reaches 0.97 after about 1.47 s, about 1.94 units out.
        	_mainLeft.transform.position = startPosition + MoveVector * (MoveRange * (float)Math.Sin((Time.timeSinceLevelLoad - time) * MoveSpeed));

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
            Retract = false;
			work = false;
			_mainLeft.transform.position = startPosition;
		}
	}
}
