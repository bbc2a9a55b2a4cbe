using UnityEngine;
using MoreMountains.Tools;

#region Tools

namespace MoreMountains.Tools
{
	/// <summary>
	/// MMGameEvent encapsulates an event's name.
	/// If you want to define more events, you can create a new struct (see MMCameraEvent, for example) 
	/// that you can then use to fire specific events (if you only use name based events, you don't have to create a new MMGameEvent struct)
	/// </summary>
	public struct MMGameEvent 
	{
		public string EventName;
		/// <summary>
		/// Events carry only a name; listeners compare on EventName.
		/// </summary>
		public MMGameEvent (string newName) { EventName = newName; }
	}

	/// <summary>
	/// MMSfxEvent encapsulates an sfx event
	/// </summary>
	public struct MMSfxEvent
	{
		/// the sound you want to play
		public AudioClip Sfx;
		/// <summary>
		/// Holds only the clip; playing it is up to the listener.
		/// </summary>
		public MMSfxEvent (AudioClip clipToPlay) { Sfx = clipToPlay; }
	}	
}
#endregion
