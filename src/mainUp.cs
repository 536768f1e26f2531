/*
 * Same spike motion as mainLeft, but it stops once the sine passes 0.98 instead of 0.97; at
 * MoveSpeed 0.5 that takes about 2.74 s, about 1.96 units out.
 */
using System;
using UnityEngine;

public class mainUp : MonoBehaviour
{
	public Vector3 MoveVector = Vector3.up; //(0,1,0)

    public float MoveRange = 2f;

    public float MoveSpeed = 0.5f;

    public bool Expand;

	public bool Retract;

	private bool work;

	private mainUp _mainUp;

    private float time;

	private Vector3 startPosition;

	private void Start()
	{
		_mainUp = this;
		startPosition = _mainUp.transform.position;
		time = Time.timeSinceLevelLoad;
	}

	private void Update()
	{
		if (Expand)
		{
			if (!work)
			{
				work = true;  
				startPosition = _mainUp.transform.position;
				time = Time.timeSinceLevelLoad;
			}
        	_mainUp.transform.position = startPosition + MoveVector * (MoveRange * (float)Math.Sin((Time.timeSinceLevelLoad - time) * MoveSpeed));

		}
		// Stops the move near the top of its range, at the same angle as the move above.
		if (Math.Sin((Time.timeSinceLevelLoad - time) * MoveSpeed) > 0.98)
		{
			Expand = false;
			work = false;
		}
		// Retract here leaves Expand set, so a retract during a move snaps the spike back and the
		// move starts over on the next frame.
		if (Retract)
		{
			if (!work)
			{
				work = true;
				time = Time.timeSinceLevelLoad;
			}
            Retract = false;
			work = false;
			_mainUp.transform.position = startPosition;
		}
	}
}
