using UnityEngine;

/// <summary>
/// Never hits its shooter. Tells Score of a head shot, a coin or a miss by hiding PuanKafa,
/// ParaVurmaObj or ComboIptal.
/// </summary>
public class Bullet : MonoBehaviour {
	public float Damage = 50;
	private GameObject Owner;

	public void SetUp (GameObject owner){
		Owner = owner;
	}

	public void OnCollisionEnter (Collision collision){
		if (collision.gameObject == Owner) return;
		DamageManager hedef = (DamageManager) collision.gameObject.GetComponent(typeof(DamageManager));
		if (hedef) {
			hedef.ApplyDamage(Damage, rigidbody.velocity);
			if (hedef.DamageMult > 1) GameObject.Find("PuanKafa").renderer.enabled = false;
		}
		else if (collision.gameObject.name == "ParaVurma") GameObject.Find("ParaVurmaObj").renderer.enabled = false;
		else GameObject.Find("ComboIptal").renderer.enabled = false;
		Destroy(gameObject);
	}
}
