/*
 * Writes a log line at the start and end of each room transition, giving the new room index and
 * the previous one.
 */
using UnityEngine;
using DG.Tweening;

public class RoomsEventsExample : MonoBehaviour 
{
	public void OnRoomTransitionStarted(int newRoomIndex, int previousRoomIndex)
	{
		Debug.Log(string.Format("Started Room Transition - Current Room:{0} - Previous Room:{1}", newRoomIndex, previousRoomIndex));
	}

	public void OnRoomTransitionFinished(int newRoomIndex, int previousRoomIndex)
	{
		Debug.Log(string.Format("Finished Room Transition - Current Room:{0} - Previous Room:{1}", newRoomIndex, previousRoomIndex));
	}
}
