using UnityEngine;

namespace MoreMountains.Tools
{
	/// <summary>
	/// A class used to add support for the Hidden attribute 
	/// </summary>
	public class HiddenAttribute : PropertyAttribute 
	{
		
	}
}
