/*
 * Runs a bolt-action gun with two views: camera 0 and the zoomed camera 1. Zoom switches views
 * through SelectCamera, and the static indexcamera holds the current view. Shoot fires one bullet
 * when the gun is ready. Update then moves gunState from 1 back to 0, from 0 to 2 when ammoin is
 * empty outside the zoomed view, and from 2 to 0 once the bolt animation ends, which refills
 * ammoin. Each frame Update also sets renderers, touch-drag offsets for gunHand and player, and
 * MouseLooking settings to match the view. DisableCamera hides every camera after a delay and then
 * toggles the zoom.
 */
using System.Collections;
using UnityEngine;

public class Gun : MonoBehaviour {
	
	public GameObject Bullets;
	public GameObject Shell;
	public Transform BulletSpawn;
	public Transform ShellSpawn;
	public GameObject[] cameras;
	public float fireRate = 0.2f;
	public AudioClip SoundGunFire;
	public AudioClip SoundBoltEnd;
	public AudioClip SoundBoltStart;
	public int Force = 10000;
	private bool boltout=false;
	/// <summary>
	/// Static, so every Gun shares one round count; with one round, each shot empties it and starts
	/// the bolt cycle.
	/// </summary>
	public static int ammoin = 1;
	/// <summary>
	/// Static view index: 1 means the zoomed view and any other value the normal one; Zoom toggles
	/// it.
	/// </summary>
	public static int indexcamera;
	private float timefire=0.0f;
	/// <summary>
	/// 0 is ready, 1 is shooting and 2 is bolting, as read by the switch in Update.
	/// </summary>
	private int gunState;
	public GameObject Cursor;
	public GameObject Golge;
	public GameObject GuilerToplu;
	public GameObject AltPencereToplu;
	public GameObject alarmReloaded;
	public float scrollPositionX;
	public float scrollPositionY;
	public GameObject player;
	public GameObject gunHand;

	/// <summary>
	/// Coroutine: waits 1.5 seconds, hides each camera that has a Camera component and moves both
	/// panels to x=400. Zoom then turns one camera back on and returns the panels to x=0.
	/// </summary>
	public IEnumerator DisableCamera() {
		yield return new WaitForSeconds (1.5f);
		for(int i=0; i<cameras.Length; i++) {
			if (cameras[i].camera) cameras[i].camera.gameObject.SetActive( false );
		}
		Vector3 guilerPosition = GuilerToplu.transform.position;
		guilerPosition.x=400;
		GuilerToplu.transform.position=guilerPosition;
		Vector3 altPencerePosition = AltPencereToplu.transform.position;
		altPencerePosition.x=400;
		AltPencereToplu.transform.position=altPencerePosition;
		Zoom();
	}

	/// <summary>
	/// Turns on cameras[index] and turns off the rest; an index out of range turns them all off.
	/// Both branches set the panels' x to 0, so their placement never depends on the index. Unlike
	/// DisableCamera, this assumes every entry has a Camera component.
	/// </summary>
	public void SelectCamera(int index) {
			for(int i=0; i<cameras.Length; i++) {
			if (i == index)
			{
				cameras[i].camera.gameObject.SetActive( true );
				Vector3 guilerPosition = GuilerToplu.transform.position;
				guilerPosition.x=0;
				GuilerToplu.transform.position=guilerPosition;
				Vector3 altPencerePosition = AltPencereToplu.transform.position;
				altPencerePosition.x=0;
				AltPencereToplu.transform.position=altPencerePosition;
			}
			else
			{
				cameras[i].camera.gameObject.SetActive( false );
				Vector3 guilerPosition = GuilerToplu.transform.position;
				guilerPosition.x=0;
				GuilerToplu.transform.position=guilerPosition;
				Vector3 altPencerePosition = AltPencereToplu.transform.position;
				altPencerePosition.x=0;
				AltPencereToplu.transform.position=altPencerePosition;
			}
		}
	}

	public void Start () {
		SelectCamera(0);
		// Sets the shared index to match camera 0, which SelectCamera has just turned on.
		indexcamera=0;
	}

	public void Update (){
		bool dokunmaAc =true;

		if(indexcamera == 1) {
			Cursor.renderer.enabled = true;
			Golge.renderer.enabled = false;
			((buttonScriptler) GuilerToplu.gameObject.GetComponent(typeof(buttonScriptler))).KursunKameraOn();

			// kontrol.deger is only written while buttonScriptler.SensorOff is false: 30 in the
			// zoomed view, 100 in the normal one.
			if(buttonScriptler.SensorOff==false) kontrol.deger=30;
			
			if(kontrol.touchAc==dokunmaAc) {
				// The scroll offsets go straight into the raw quaternion x and y components, not
				// into Euler angles.
				Quaternion gunRotation = gunHand.transform.localRotation;
				gunRotation.x=scrollPositionY;
				gunHand.transform.localRotation=gunRotation;
				Quaternion playerRotation = player.transform.localRotation;
				playerRotation.y=scrollPositionX;
				player.transform.localRotation=playerRotation;
				if (Input.touchCount>0) {
					for (int i =0;i<Input.touchCount;i++) {
						Touch touch = Input.GetTouch(i);
						// Rays are cast from the second entry of Camera.allCameras and only reach
						// 10 units, so only nearby touchControlObj colliders take drags.
						Ray ray = Camera.allCameras[1].ScreenPointToRay(touch.position);
						RaycastHit hit;
						if(Physics.Raycast(ray, out hit, 10)) {
							if(hit.collider.tag == "touchControlObj") {
								if(touch.phase==TouchPhase.Moved) {
									// Zoomed drags are also scaled by frame time: a 35 pixel move
									// at deltaTime 0.02 adds 35/350*0.02 = 0.002.
									scrollPositionX+=touch.deltaPosition.x/350*Time.deltaTime;
									scrollPositionY-=touch.deltaPosition.y/350*Time.deltaTime;
								}
							}
						}	
					}
					 
				}	
				print("çalışıyor zoom out");
			}
		}
		else 
		{
			Cursor.renderer.enabled = false;
			Golge.renderer.enabled = true;
			((buttonScriptler) GuilerToplu.gameObject.GetComponent(typeof(buttonScriptler))).KursunKameraOff();

			if(buttonScriptler.SensorOff==false) kontrol.deger=100;
			
			if(kontrol.touchAc==dokunmaAc) {
				Quaternion gunRotation = gunHand.transform.localRotation;
				gunRotation.x=scrollPositionY;
				gunHand.transform.localRotation=gunRotation;
				Quaternion playerRotation = player.transform.localRotation;
				playerRotation.y=scrollPositionX;
				player.transform.localRotation=playerRotation;
				if (Input.touchCount>0) {
					for (int j =0;j<Input.touchCount;j++) {
						Touch eltouch = Input.GetTouch(j);
						Ray ray2 = Camera.main.ScreenPointToRay(eltouch.position);
						RaycastHit hit2;
						if(Physics.Raycast(ray2, out hit2, 10)) {
							if(hit2.collider.tag == "touchControlObj") {
								if(eltouch.phase==TouchPhase.Moved) {
									// Not scaled by frame time: a 60 pixel move adds 0.1, so
									// turning is much faster than in the zoomed view.
									scrollPositionX+=eltouch.deltaPosition.x/600;
									scrollPositionY-=eltouch.deltaPosition.y/600;

								}
							}
						}	
					}	
				}	

				print("çalışıyor zoom out");
			}
		}
		
		// shooting state
		switch (gunState)
		{
		// ready
		case 0:
			// no ammo left ?	auto reloading of a new magazine
			if (ammoin <= 0 && indexcamera!=1)
			{
				animation.CrossFade("Bolt");
				gunState = 2;
				if (SoundBoltStart)
				{
					AudioSource.PlayClipAtPoint(SoundBoltStart, transform.position);
					alarmReloaded.renderer.enabled=false;
				}
			}
			break;
		// shooting
		case 1:
			// The gun is ready again at 80% of the Shoot clip, not at its end, and alarmReloaded
			// is shown again.
			if (animation["Shoot"].time >= (animation["Shoot"].length * 0.8f))
			{
				gunState = 0;
				alarmReloaded.renderer.enabled=true;
		}
			break;
		// need to be bolted
		case 2:
			// open bolt shell effect
			if (animation["Bolt"].time >= (animation["Bolt"].length * 0.3f))
			{
				// boltout lets only one shell be ejected per bolt cycle; Shoot clears it.
				if(Shell&&ShellSpawn&&!boltout)
				{
					GameObject clone;
					clone = (GameObject) Instantiate(Shell, ShellSpawn.position, ShellSpawn.rotation);
					clone.rigidbody.AddForce(transform.right*400);
					clone.rigidbody.AddRelativeTorque(Vector3.up*1000);
					Destroy(clone, 5.0f);
					boltout = true;
				}
			}
			// end
			if (animation["Bolt"].time >= (animation["Bolt"].length * 0.8f))
			{
				// At 80% of Bolt the gun is ready again with a single round.
				gunState = 0;
				ammoin = 1;
				animation.CrossFade("Idle");
				if (SoundBoltEnd)
					AudioSource.PlayClipAtPoint(SoundBoltEnd, transform.position);
			}
			break;
		}

		// The zoomed view sets MouseLooking horizontal sensitivity to 0.5 with Noise on; the
		// normal view sets it to 3 with Noise off.
		if (transform.parent.GetComponent(typeof(MouseLooking)))
			if(indexcamera==1)
			{
				((MouseLooking) transform.parent.GetComponent(typeof(MouseLooking))).sensitivityX=0.5f;
				((MouseLooking) transform.parent.GetComponent(typeof(MouseLooking))).Noise=true;
			}
			else
			{
				((MouseLooking) transform.parent.GetComponent(typeof(MouseLooking))).sensitivityX=3;
				((MouseLooking) transform.parent.GetComponent(typeof(MouseLooking))).Noise=false;
			}
	}
	public void Zoom(){
		// Leaving the zoom sets gunState to 0, which cuts short any shooting or bolting cycle.
		if (indexcamera!=1) indexcamera=1; else {indexcamera=0; gunState = 0;}
		SelectCamera(indexcamera);
	}
	public void Shoot () {
		// Fires only if fireRate seconds have passed since the last shot, the gun is ready and a
		// round is loaded. For example, a shot at 3.0 with fireRate 0.2 blocks further shots until
		// Time.time passes 3.2.
		if(timefire+fireRate<Time.time && gunState == 0 && ammoin>0) {
			if (transform.parent.GetComponent(typeof(MouseLooking))) ((MouseLooking) transform.parent.GetComponent(typeof(MouseLooking))).Stun(10);
			// sound
			if (SoundGunFire) AudioSource.PlayClipAtPoint(SoundGunFire, transform.position);
			// fire bullet
			if(Bullets&&BulletSpawn)
			{
				GameObject clone;
				clone = (GameObject) Instantiate(Bullets, BulletSpawn.position, BulletSpawn.rotation);
				((Bullet) clone.GetComponent(typeof(Bullet))).SetUp(transform.parent.gameObject);
				clone.rigidbody.AddForce(transform.forward*Force);
			}
			boltout=false;
			animation.Play("Shoot");
			timefire=Time.time;
			gunState = 1;
			ammoin--;
		}
	}
}
