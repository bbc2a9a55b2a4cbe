using UnityEngine;

namespace MoreMountains.Tools 
{
	/// <summary>
	/// A class used to support in-editor readonly fields
	/// see http://answers.unity3d.com/questions/489942/how-to-make-a-readonly-property-in-inspector.html
	/// </summary>
	public class ReadOnlyAttribute : PropertyAttribute 
	{
		
	}	
}
