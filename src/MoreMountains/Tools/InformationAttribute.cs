using UnityEngine;

namespace MoreMountains.Tools
{
	/// <summary>
	/// A class used to support Information attributes, aka in-editor help messages
	/// </summary>
	public class InformationAttribute : PropertyAttribute
	{
		public enum InformationType {Info, Warning, Error, None }

		/// <summary>
		/// The arguments are not stored.
		/// </summary>
		public InformationAttribute(string message, InformationType type, bool messageAfterProperty)
		{
		}
	}	
}
