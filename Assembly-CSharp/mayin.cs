[System.Serializable]
public class mayin : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform Mayin = (null);
    public UnityEngine.AudioClip BombaSesi = (null);
    public UnityEngine.GameObject Panel = (null);
    public UnityEngine.GameObject mayinPuanObj = (null);

    public virtual void Start() {
        Panel = UnityEngine.GameObject.Find("Panel");
        mayinPuanObj = UnityEngine.GameObject.Find("mayinPuanObj");
    }

    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider CarptigimSey) {
        ((Status)CarptigimSey.gameObject.GetComponent(typeof(Status))).Dead();
        UnityEngine.AudioSource.PlayClipAtPoint(BombaSesi, Panel.transform.position);
        UnityEngine.Object.Instantiate(Mayin, transform.position, transform.rotation);
        mayinPuanObj.renderer.enabled = true;
        yield return new UnityEngine.WaitForSeconds(3);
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
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
