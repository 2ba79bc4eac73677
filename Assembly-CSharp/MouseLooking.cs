using UnityEngine;

/// <summary>
/// Turns the gun's holder by Mouse X. Noise sways the aim in scope; Stun kicks it up, easing back
/// over about a second.
/// </summary>
public class MouseLooking : MonoBehaviour {
	public float sensitivityX = 3;
	public bool Noise;
	private float stun;

	public void Update (){
		float sway = Noise ? Random.Range(-0.05f, 0.05f) : 0;
		float geri = stun * Mathf.Min(1, Time.deltaTime * 4);
		stun -= geri;
		transform.Rotate(geri + sway, Input.GetAxis("Mouse X") * sensitivityX + sway, 0);
	}

	public void Stun (float amount){
		stun += amount;
		transform.Rotate(-amount, 0, 0);
	}
}
