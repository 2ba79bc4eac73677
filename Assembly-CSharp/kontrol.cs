/*
 * Calibrates the device accelerometer and then steers two objects by tilt. ResetAxes shows sinyal,
 * waits three seconds while Update widens it, then stores the current acceleration as the zero
 * point, moves KalibrasyonSorgu 500 units down, sets the static sensorAc and briefly shows
 * OnayYazi. From then on Update yaws player by sideways tilt and pitches gunHand by forward tilt,
 * scaled by the static deger. Start acts only when the static touchAc is already true.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class kontrol : MonoBehaviour {
    public Vector3 zeroAc = Vector3.zero;
    public Vector3 curAc = Vector3.zero;
    public GameObject player;
    public GameObject gunHand;
    /// <summary>
    /// Static, so shared by every instance; Update rotates only after ResetAxes sets this.
    /// </summary>
    public static bool sensorAc = false;
    public static bool touchAc = false;
    /// <summary>
    /// Degrees per second per unit of tilt: curAc.x of 0.5 at 60 fps turns player 30 × 0.5 / 60 =
    /// 0.25 degrees a frame.
    /// </summary>
    public static int deger = 30;
    public GameObject KalibrasyonSorgu;
    public GameObject sinyal;
    public GameObject OnayYazi;
    public GameObject OnayYazi2;
    public GameObject SaniyeSay;
    public float scrollPositionX = 0;
    public float scrollPositionY = 0;
    public GameObject HoldUyari1;
    public GameObject HoldUyari2;

    public void Start() {
        if (touchAc == true) {
            Debug.Log("start calıstı");
            SaniyeSay.renderer.enabled = false;
            StartCoroutine(yaziGoster());
            // Only y changes; x and z are kept.
            HoldUyari1.transform.position = new Vector3(HoldUyari1.transform.position.x, -50, HoldUyari1.transform.position.z);
            HoldUyari2.transform.position = new Vector3(HoldUyari2.transform.position.x, -4.43f, HoldUyari2.transform.position.z);
        }
    }

    /// <summary>
    /// Holds OnayYazi2 at y -3.073369 for two seconds, then moves it to y -50.
    /// </summary>
    public IEnumerator yaziGoster() {
        OnayYazi2.transform.position = new Vector3(OnayYazi2.transform.position.x, -3.073369f, OnayYazi2.transform.position.z);
        yield return new WaitForSeconds(2);
        OnayYazi2.transform.position = new Vector3(OnayYazi2.transform.position.x, -50, OnayYazi2.transform.position.z);
    }

    public IEnumerator ResetAxes() {
        sinyal.renderer.enabled = true;
        yield return new WaitForSeconds(3);
        // Acceleration read after the wait becomes the new zero, so the device's pose at that
        // moment reads as no tilt.
        zeroAc = Input.acceleration;
        curAc = Vector3.zero;
        KalibrasyonSorgu.transform.position = new Vector3(KalibrasyonSorgu.transform.position.x, KalibrasyonSorgu.transform.position.y - 500, KalibrasyonSorgu.transform.position.z);
        sensorAc = true;
        sinyal.renderer.enabled = false;
        // Width goes back to 0 so a later calibration grows from zero again.
        sinyal.transform.localScale = new Vector3(0, sinyal.transform.localScale.y, sinyal.transform.localScale.z);
        OnayYazi.transform.position = new Vector3(OnayYazi.transform.position.x, -3.073369f, OnayYazi.transform.position.z);
        yield return new WaitForSeconds(2);
        OnayYazi.transform.position = new Vector3(OnayYazi.transform.position.x, -50, OnayYazi.transform.position.z);
        SaniyeSay.renderer.enabled = false;
    }

    public void Update() {
        Debug.Log(touchAc);
        // Runs even before calibration; zeroAc starts at zero, so this is the raw acceleration
        // until ResetAxes.
        curAc = Input.acceleration - zeroAc;
        if (sensorAc == true) {
            // Rotate defaults to local space: player turns about its own y axis, gunHand about its
            // own x axis.
            player.transform.Rotate(0, Time.deltaTime * deger * curAc.x, 0);
            gunHand.transform.Rotate(Time.deltaTime * deger * curAc.y, 0, 0);
        }
        if (sinyal.renderer.enabled == true) {
            // Grows 2300 units of x scale per second, about 6900 over the three-second calibration
            // wait.
            sinyal.transform.localScale = new Vector3(sinyal.transform.localScale.x + Time.deltaTime * 2300, sinyal.transform.localScale.y, sinyal.transform.localScale.z);
        }
    }
}
