/*
 * Gets the Gun component on Guns and runs its DisableCamera coroutine on that component, so the
 * coroutine is tied to the gun's lifetime.
 */
using UnityEngine;

public class GunHanddle : MonoBehaviour {
	
	public GameObject Guns;
	
	public void Start () {
	
	}
	
	public void Update () {
	}
	
	public void SeeBulletRun () {
		((Gun) Guns.gameObject.GetComponent(typeof(Gun))).StartCoroutine(((Gun) Guns.gameObject.GetComponent(typeof(Gun))).DisableCamera());
	}
}
