/*
 * Holds a waypoint's stop chance, base pause length and pause variation.
 */
using UnityEngine;

public class PatrolWaypoint : MonoBehaviour
{
	public float StopProbability = .5F;
	public float StopDuration = 3;
	public float StopDurationVariation = 2;
}
