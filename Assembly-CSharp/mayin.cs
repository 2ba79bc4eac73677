/*
 * When something enters the trigger, calls Dead on its Status component, plays BombaSesi at the
 * Panel position, spawns Mayin here and shows mayinPuanObj. Three seconds later it sets the static
 * buttonScriptler flag named after this clone, A01 through A10, and destroys itself. Start finds
 * Panel and mayinPuanObj by name.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class mayin : MonoBehaviour {
    public Transform Mayin;
    public AudioClip BombaSesi;
    public GameObject Panel;
    public GameObject mayinPuanObj;

    public void Start() {
        Panel = GameObject.Find("Panel");
        mayinPuanObj = GameObject.Find("mayinPuanObj");
    }

    /// <summary>
    /// Returning IEnumerator lets Unity run this as a coroutine, so the three-second wait does not
    /// stall the frame.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider CarptigimSey) {
        ((Status)CarptigimSey.gameObject.GetComponent(typeof(Status))).Dead();
        AudioSource.PlayClipAtPoint(BombaSesi, Panel.transform.position);
        Instantiate(Mayin, transform.position, transform.rotation);
        mayinPuanObj.renderer.enabled = true;
        yield return new WaitForSeconds(3);
        // Only clones named A01 to A10 set a flag; any other name skips straight to destruction.
        if (name == "A01(Clone)") {
            buttonScriptler.A01 = true;
        } else if (name == "A02(Clone)") {
            buttonScriptler.A02 = true;
        }
        if (name == "A03(Clone)") {
            buttonScriptler.A03 = true;
        } else if (name == "A04(Clone)") {
            buttonScriptler.A04 = true;
        }
        if (name == "A05(Clone)") {
            buttonScriptler.A05 = true;
        } else if (name == "A06(Clone)") {
            buttonScriptler.A06 = true;
        }
        if (name == "A07(Clone)") {
            buttonScriptler.A07 = true;
        } else if (name == "A08(Clone)") {
            buttonScriptler.A08 = true;
        }
        if (name == "A09(Clone)") {
            buttonScriptler.A09 = true;
        } else if (name == "A10(Clone)") {
            buttonScriptler.A10 = true;
        }
        // Runs after the flag is set, so the flag is not lost.
        Destroy(gameObject);
    }
}
