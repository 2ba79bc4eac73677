/*
 * Plays a random clip from hitsound at this object's position on each hit, then passes damage and
 * velocity, both multiplied by DamageMult, to the Status component on body.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {
	public AudioClip[] hitsound;
	public GameObject body;
	public int DamageMult = 1;
	
	public void  Start (){
	}
	
	public void  ApplyDamage ( float damage ,   Vector3 velosity  ){
		if (hitsound.Length>0) AudioSource.PlayClipAtPoint(hitsound[Random.Range(0,hitsound.Length)] , transform.position);
		if(body&&body.GetComponent(typeof(Status))) ((Status) body.GetComponent(typeof(Status))).ApplyDamage(damage*DamageMult,velosity*DamageMult); }
}
