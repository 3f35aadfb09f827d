/*
 * Moves a gallows panel in from the side and later out upward, driven by estadoEle, which other
 * code sets. Setting 1 starts the entry, which ends held at state 4, and setting 6 starts the
 * exit, which ends at idle state 0. Start records the placed position as the target and parks the
 * panel 150 units above it. TiempoDespl needs at least three entries.
 */
using UnityEngine;
using DG.Tweening;

public class PonHorcaMenu2J : MonoBehaviour
{
    public int estadoEle;

    [SerializeField]
    private int ladoHorca;// 0 o 1
    private Vector3 PosIni;
    private Vector3 PosFinArr;
    private Vector3 PosFinLat;

    [SerializeField]
    private float[] TiempoDespl;
    private float segundero;
    // Start is called before the first frame update
    void Start()
    {
        segundero = 0.0f;
        PosIni = this.transform.position;
        PosFinArr = new Vector3(PosIni.x, PosIni.y+150.0f, PosIni.z);
        // ladoHorca 0 enters from 100 units to the right, and any other value enters from 100
        // units to the left.
        if (ladoHorca == 0) {
            PosFinLat = new Vector3(PosIni.x + 100.0f, PosIni.y, PosIni.z);
        }
        else
        {
            PosFinLat = new Vector3(PosIni.x - 100.0f, PosIni.y, PosIni.z);
        }
        this.transform.position = PosFinArr;
        estadoEle = 0;

    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 1://desplazamiento lateral
                this.transform.position = PosFinLat;
                segundero = 0.0f;
                estadoEle = 2;
                break;
            case 2://desplazamiento lateral mueve IN
                // DOMove runs the tween by itself, so state 3 only waits out its duration. For
                // example, with TiempoDespl[1] = 0.8 the machine reaches 4 on the first frame past
                // 0.8 s.
                this.transform.DOMove(PosIni, TiempoDespl[1]);
                segundero = 0.0f;
                estadoEle = 3;
                break;
            case 3:
                segundero += Time.deltaTime;
                if (segundero > TiempoDespl[1]) {
                    estadoEle = 4;
                }
                break;



            // States 4 and 5 have no case, so the panel stays still until code sets 6.
            case 6:
                this.transform.DOMove(PosFinArr, TiempoDespl[2]);
                segundero = 0.0f;
                estadoEle = 7;
                break;
            case 7:
                segundero += Time.deltaTime;
                if (segundero > TiempoDespl[2])
                {
                    // Snapping to the exact end position covers a tween that has not quite reached
                    // it when the timer runs out.
                    this.transform.position = PosFinArr;
                    estadoEle = 8;
                }
                break;
            case 8:
                this.transform.position = PosFinArr;
                segundero = 0.0f;
                estadoEle = 0;
                break;
        }

    }
}
