[System.Serializable]
public class kontrol : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector3 zeroAc = (UnityEngine.Vector3.zero);
    public UnityEngine.Vector3 curAc = (UnityEngine.Vector3.zero);
    public UnityEngine.GameObject player = (null);
    public UnityEngine.GameObject gunHand = (null);
    [System.NonSerialized] public static bool sensorAc = (false);
    [System.NonSerialized] public static bool touchAc = (false);
    [System.NonSerialized] public static int deger = 30;
    public UnityEngine.GameObject KalibrasyonSorgu = (null);
    public UnityEngine.GameObject sinyal = (null);
    public UnityEngine.GameObject OnayYazi = (null);
    public UnityEngine.GameObject OnayYazi2 = (null);
    public UnityEngine.GameObject SaniyeSay = (null);
    public float scrollPositionX = (0);
    public float scrollPositionY = (0);
    public UnityEngine.GameObject HoldUyari1 = (null);
    public UnityEngine.GameObject HoldUyari2 = (null);

    public virtual void Start() {
        if (touchAc == true) {
            UnityEngine.Debug.Log("start calıstı");
            SaniyeSay.renderer.enabled = false;
            StartCoroutine_Auto(yaziGoster());
            UnityEngine.Vector3 temp821_3 = HoldUyari1.transform.position;
            float temp821_5;
            temp821_3.y = temp821_5 = -50;
            UnityEngine.Vector3 temp821_8;
            HoldUyari1.transform.position = temp821_8 = temp821_3;
            UnityEngine.Vector3 temp822_3;
            float temp822_4;
            temp822_3 = HoldUyari2.transform.position;
            temp822_3.y = temp822_4 = -4.43f;
            UnityEngine.Vector3 temp822_9;
            HoldUyari2.transform.position = temp822_9 = temp822_3;
        }
    }

    public virtual System.Collections.IEnumerator yaziGoster() {
        UnityEngine.Vector3 temp824_1 = OnayYazi2.transform.position;
        float temp824_3;
        temp824_1.y = temp824_3 = -3.073369f;
        UnityEngine.Vector3 temp824_6;
        OnayYazi2.transform.position = temp824_6 = temp824_1;
        yield return new UnityEngine.WaitForSeconds(2);
        UnityEngine.Vector3 temp825_1 = OnayYazi2.transform.position;
        float temp825_3;
        temp825_1.y = temp825_3 = -50;
        UnityEngine.Vector3 temp825_6;
        OnayYazi2.transform.position = temp825_6 = temp825_1;
    }

    public virtual System.Collections.IEnumerator ResetAxes() {
        sinyal.renderer.enabled = true;
        yield return new UnityEngine.WaitForSeconds(3);
        zeroAc = UnityEngine.Input.acceleration;
        curAc = UnityEngine.Vector3.zero;
        UnityEngine.Vector3 temp829_1 = KalibrasyonSorgu.transform.position;
        float temp829_2;
        temp829_1.y = temp829_2 = KalibrasyonSorgu.transform.position.y - 500;
        UnityEngine.Vector3 temp829_5;
        KalibrasyonSorgu.transform.position = temp829_5 = temp829_1;
        sensorAc = true;
        sinyal.renderer.enabled = false;
        UnityEngine.Vector3 temp832_1 = sinyal.transform.localScale;
        float temp832_3;
        temp832_1.x = temp832_3 = 0;
        UnityEngine.Vector3 temp832_6;
        sinyal.transform.localScale = temp832_6 = temp832_1;
        UnityEngine.Vector3 temp833_1 = OnayYazi.transform.position;
        float temp833_3;
        temp833_1.y = temp833_3 = -3.073369f;
        UnityEngine.Vector3 temp833_6;
        OnayYazi.transform.position = temp833_6 = temp833_1;
        yield return new UnityEngine.WaitForSeconds(2);
        UnityEngine.Vector3 temp834_1 = OnayYazi.transform.position;
        float temp834_3;
        temp834_1.y = temp834_3 = -50;
        UnityEngine.Vector3 temp834_6;
        OnayYazi.transform.position = temp834_6 = temp834_1;
        SaniyeSay.renderer.enabled = false;
    }

    public virtual void Update() {
        UnityEngine.Debug.Log(touchAc);
        curAc = UnityEngine.Input.acceleration - zeroAc;
        if (sensorAc == true) {
            player.transform.Rotate(0, UnityEngine.Time.deltaTime * deger * curAc.x, 0);
            gunHand.transform.Rotate(UnityEngine.Time.deltaTime * deger * curAc.y, 0, 0);
        }
        if (sinyal.renderer.enabled == true) {
            UnityEngine.Vector3 temp752_3;
            float temp752_4;
            temp752_3 = sinyal.transform.localScale;
            temp752_3.x = temp752_4 = sinyal.transform.localScale.x + UnityEngine.Time.deltaTime * 2300;
            UnityEngine.Vector3 temp752_9;
            sinyal.transform.localScale = temp752_9 = temp752_3;
        }
    }
}
