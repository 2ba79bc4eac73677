using UnityEngine;

[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(CharacterMotor))]
public class FPSInputController : MonoBehaviour
{
	private CharacterMotor motor;

	// Use this for initialization
	public void Awake()
	{
		// RequireComponent keeps a CharacterMotor on this object, so this result is used without a
		// null check.
		motor = (CharacterMotor) GetComponent(typeof(CharacterMotor));
	}
	// Update is called once per frame
	public void Update ()
	{
		// Get the input vector from keyboard or analog stick
		Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		// The zero check keeps the division below from using a zero length.
		if (directionVector != Vector3.zero)
		{
			// Get the length of the directon vector and then normalize it
			// Dividing by the length is cheaper than normalizing when we already have the length anyway
			float directionLength = directionVector.magnitude;
			// Example: input (0.3, 0, 0.4) has length 0.5 and ends as 0.25; a full diagonal (1, 0,
			// 1) is clamped to length 1.
			directionVector = directionVector / directionLength;
			// Make sure the length is no bigger than 1
			directionLength = Mathf.Min(1, directionLength);
			// Make the input vector more sensitive towards the extremes and less sensitive in the middle
			// This makes it easier to control slow speeds when using analog sticks
			directionLength = directionLength * directionLength;
			// Multiply the normalized direction vector by the modified length
			directionVector = directionVector * directionLength;
		}
		// Apply the direction to the CharacterMotor
		motor.inputMoveDirection = transform.rotation * directionVector;
		// GetButton is true on every frame the button is held, not only on the press.
		motor.inputJump = Input.GetButton("Jump");
	}
}
