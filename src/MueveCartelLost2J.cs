/*
 * Slides a sign between its scene position and a spot 90 units above it with DOTween, driven by
 * EstadoEle. Command 1 lowers the sign and waits out TiempoDesplCartel before idling shown in 3.
 * Command 4 raises it and waits before idling hidden in 0.
 */
using UnityEngine;

using DG.Tweening;

public class MueveCartelLost2J : MonoBehaviour
{
    public int EstadoEle;

    public int NumJugCartel;

    [SerializeField] private float TiempoDesplCartel;

    private Vector3 PosiIni, PosiArrib;

    private float segundero;

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
        PosiIni = transform.position;
        // Parks the sign at the raised spot, so it stays hidden until command 1.
        PosiArrib = PosiIni + new Vector3(0, 90, 0);
        segundero = 0;
        transform.position = PosiArrib;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                break;
            case 1:
                transform.DOMove(PosiIni, TiempoDesplCartel).SetEase(Ease.InOutSine);
                segundero = 0;
                EstadoEle = 2;
                break;
            case 2:
                segundero += Time.deltaTime;
                // The wait is timed from frame deltas against the tween length, not read from the
                // tween itself.
                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 3;
                }
                break;
            case 3:
                break;
            case 4:
                transform.DOMove(PosiArrib, TiempoDesplCartel).SetEase(Ease.InOutSine);
                segundero = 0;
                EstadoEle = 5;
                break;
            case 5:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 0;
                }
                break;
        }
    }
}
