using UnityEngine;

/// <summary>
/// Health of a zombie's body. A kill hides PuanVer, which Score pays and shows again.
/// </summary>
public class Status : MonoBehaviour {
	public static bool titresimAc;
	public float health = 100;

	public void ApplyDamage ( float damage ,   Vector3 velosity  ){
		health -= damage;
		if (health <= 0) Dead();
	}

	public void Dead (){
		if (titresimAc) Handheld.Vibrate();
		GameObject.Find("PuanVer").renderer.enabled = false;
		Destroy(gameObject);
	}
}
