using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.NiceTouch
{	
	/// <summary>
	/// A temporary script you can use to move the CubeCharacter to the right and make it jump
	/// </summary>
	public class CubeCylinderSphereInputManager : MonoBehaviour 
	{
		/// the MMTouchControls gameobject in the scene
		public MMTouchControls MobileControls;
		/// the CubeCharacter
		public CharacterMovement CubeCharacter;  

		protected float _horizontalMove;
		protected float _verticalMove;

		/// <summary>
		/// Every frame, checks if a move and jump controls are used to apply either to the CubeCharacter
		/// </summary>
		protected virtual void Update () 
		{
			// if the MobileControls gameobject is deactivated, we apply our main inputs
			if (!MobileControls._status)
			{
				if (CubeCharacter != null)
				{
					// we move the charcacter based on passed axis input values
					CubeMove ();

					// The jump fires when the button is released, not when it is pressed.
					if (Input.GetButtonUp ("Jump")) CubeJump ();
				}

			}
		}

		/// <summary>
		/// Moves the CubeCharacter horizontally based on input axis
		/// </summary>
		public virtual void CubeMove ()
		{
			// Checked again because CubeMove is public and can be called from outside Update.
			if (!MobileControls._status)
			{
				CubeCharacter.Move (new Vector2 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical")));
			}
		}

		/// <summary>
		/// Makes the CubeCharacter jump
		/// </summary>
		public virtual void CubeJump ()
		{
			CubeCharacter.Jump ();
		}
	}	
}
