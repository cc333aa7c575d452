/*
 * Moves a spinning ice piece along an arc from one side of the screen to the mirrored x on the
 * other side, and handles taps on it. OnEnable takes its start point from BoxGameManager.inst.way
 * and puts the arc's center 20 units below the midpoint. Update slerps the start and end offsets
 * about that center over fSpeed seconds, then deactivates the piece. A tap hides the renderer,
 * spawns the ice particle, calls GaugeDown and deactivates the piece after 0.2 s.
 */
using UnityEngine;
using System.Collections;


public class IceEvent : MonoBehaviour {

    public tk2dUIItem btn_Box;
    bool isMove;
    float fracComplete;
    Vector3 vStartPos = Vector3.zero;
    Vector3 vEndPos = Vector3.zero;
    Vector3 vStartCenter = Vector3.zero;
    Vector3 vEndCenter = Vector3.zero;
    Vector3 vCenter = Vector3.zero;
    float fSpeed = 1.8f;


    void Start()
    {
        vStartPos = transform.position;
        vEndPos = new Vector3(-vStartPos.x, vStartPos.y, vStartPos.z);
        vCenter = (vStartPos + vEndPos) * 0.5f;
        vCenter -= new Vector3(0.0f, 20.0f, 0.0f);
        vStartCenter = vStartPos - vCenter;
        vEndCenter = vEndPos - vCenter;
        fracComplete = 0.0f;
        isMove = true;


        LeanTween.rotateAround(gameObject, Vector3.back, 360, Random.Range(2f, 4f)).setLoopClamp().setRepeat(-1);
       
    }

    void OnEnable()
    {
        btn_Box.OnDownUIItem += new System.Action<tk2dUIItem>(ClickBox);
        // Wider screens (ratio at least 0.745) get a shorter crossing, 1.4 s instead of 1.8 s.
        if ((float)Screen.width * 1.0f / ((float)Screen.height * 1.0f) >= 0.745f)
        {
            fSpeed = 1.4f;
        }
        vStartPos = new Vector3(BoxGameManager.inst.way* 25, Random.Range(-15f, 1f), 95f);
        vEndPos = new Vector3(-vStartPos.x, vStartPos.y, vStartPos.z);
        // Example: start (25,-5,95) gives end (-25,-5,95), center (0,-25,95) and offsets (25,20,0)
        // and (-25,20,0), both of length about 32. Slerp therefore passes through (0,32,0),
        // putting the peak at y ≈ 7, which is 12 above both ends.
        vCenter = (vStartPos + vEndPos) * 0.5f;
        vCenter -= new Vector3(0.0f, 20.0f, 0.0f);
        vStartCenter = vStartPos - vCenter;
        vEndCenter = vEndPos - vCenter;
        fracComplete = 0.0f;
        isMove = true;
        if (!DataSave.inst.b_SBGX)
        audio.Play();
        LeanTween.rotateAround(gameObject, Vector3.back, 360, Random.Range(2f, 4f)).setLoopClamp().setRepeat(-1);
       
    }

    void OnDisable()
    {
        // The renderer is turned back on so the piece is visible when it is next enabled.
        renderer.enabled = true;
        LeanTween.cancel(gameObject);
        isMove = false;
    }

    void ClickBox(tk2dUIItem source)
    {
        // A hidden renderer means the piece was already tapped, so repeat taps during the
        // 0.2-second delay are ignored.
        if (!source.renderer.enabled) return;
        isMove = false;
        btn_Box.renderer.enabled = false;
        Instantiate(BoxGameManager.inst.Iceparticle, transform.position.pZ(-1), Quaternion.identity);
        BoxGameManager.inst.GaugeDown();
        StartCoroutine(destroy());
    }

    IEnumerator destroy()
    {
        yield return new WaitForSeconds(0.2f);
        gameObject.SetActive(false);
    }
    void Update()
    {
        if (!isMove) return;

        fracComplete += Time.deltaTime;

        // fracComplete / fSpeed goes from 0 to 1; Vector3.Slerp clamps t above 1 to the end point.
        transform.position = Vector3.Slerp(vStartCenter, vEndCenter, fracComplete / fSpeed);

        transform.position += vCenter;
        // After fSpeed seconds the piece stops and deactivates 0.2 s later, the same as after a
        // tap.
        if (fracComplete > fSpeed) {

            isMove = false;
            StartCoroutine(destroy());
        }
    }
}
