using UnityEngine;

namespace MoreMountains.NiceTouch
{
	/// <summary>
	/// A very simple script you can use to move your character to the right and to the left, and make it jump.
	/// </summary>
	public class CharacterMovement : MonoBehaviour
	{
		/// the speed of the character
		public float Speed = 50f;
		/// the maximum speed of the character
		public float MaximumSpeed = 20f;
		protected Rigidbody _rigidbody;
		protected float _horizontalMovement;
		protected float _verticalMovement;
		protected bool _aim = false;
		/// the strength of the vertical jump
		public float JumpForce = 100f;

		/// <summary>
		/// Gets the initial reference to our Rigidbody component
		/// </summary>
		protected virtual void Start()
		{
			_rigidbody = GetComponent<Rigidbody>();
		}

		/// <summary>
		/// Every frame, we move our Rigidbody based on the current movement values.
		/// </summary>
		protected virtual void Update()
		{
			Vector3 movement = new Vector3(_horizontalMovement, 0f, _verticalMovement);
			// Position is moved directly with MovePosition instead of by velocity, so MaximumSpeed
			// is not applied here.
			_rigidbody.MovePosition(transform.position + movement * Speed * Time.deltaTime);
		}

		/// <summary>
		/// Called by other scripts (like a joystick or an input manager) to change the character's direction and move right or left.
		/// </summary>
		/// <param name="newMovement">The character's new direction, a negative or positive value indicating it should go left or right.</param>
		public virtual void Move(Vector2 newMovement)
		{
			// Once Vertical or Horizontal has been called, _aim stays true and Move is ignored
			// from then on.
			if(!_aim)
            {		
				_horizontalMovement = newMovement.x;
				_verticalMovement = newMovement.y;
			}
		}
		public virtual void Vertical(float value)
		{
			_aim = true;
			_verticalMovement = value;
		}

		public virtual void Horizontal(float value)
		{
			_aim = true;
			_horizontalMovement = value;
		}

		/// <summary>
		/// Called by other scripts (like a jump button or an input manager), makes the character jump
		/// </summary>
		public virtual void Jump()
		{
			// Scaling by gravity keeps the jump height the same when gravity is changed; with
			// gravity -9.81 and JumpForce 100 the force is 981.
			_rigidbody.AddForce(Vector3.up * (JumpForce * -Physics.gravity.y));
		}
	}
}
