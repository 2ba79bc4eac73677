using UnityEngine;

/// <summary>
/// Walks along inputMoveDirection and jumps on inputJump from the ground, the height it started at.
/// </summary>
public class CharacterMotor : MonoBehaviour {
	public Vector3 inputMoveDirection = Vector3.zero;
	public bool inputJump = false;
	public float walkSpeed = 6;
	public float jumpSpeed = 8;
	public float gravity = 20;
	private float verticalSpeed;
	private float groundY;

	public void Start (){
		groundY = transform.position.y;
	}

	public void Update (){
		verticalSpeed -= gravity * Time.deltaTime;
		if (transform.position.y <= groundY) verticalSpeed = inputJump ? jumpSpeed : 0;
		Vector3 position = transform.position + (inputMoveDirection * walkSpeed + Vector3.up * verticalSpeed) * Time.deltaTime;
		if (position.y < groundY) position.y = groundY;
		transform.position = position;
	}
}
