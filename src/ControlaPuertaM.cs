/*
 * Slides the object along x between a closed and an open position using DOTween, driven by the
 * estadoEle state number that other code sets. Setting it to 2 starts the opening tween and
 * setting it to 4 starts the closing one. Each tween is followed by a wait of TiempoDespl seconds.
 * The door then settles in state 3 (open) or state 1 (closed).
 */
using DG.Tweening;
using UnityEngine;

public class ControlaPuertaM : MonoBehaviour
{
    [SerializeField] private int CualPM;
    public int estadoEle;
    [SerializeField] private int TiempoDespl;

    private Vector3 PosicionCerrada;
    private Vector3 PosicionAbierta;

    private float segundero;

    void Awake()
    {
        // The open position is 12 units right of the starting x when CualPM is 0, and 12 units
        // left otherwise, keeping the starting y and z.
        if (CualPM == 0)
        {
            PosicionAbierta = new Vector3(this.transform.position.x + 12, this.transform.position.y, this.transform.position.z);
        }
        else
        {
            PosicionAbierta = new Vector3(this.transform.position.x - 12, this.transform.position.y, this.transform.position.z);
        }

        // The closed x is fixed at 5.5 or -4.5 wherever the object starts; only y and z come from
        // the starting position.
        if (CualPM == 0)
        {
            PosicionCerrada = new Vector3(5.5f, this.transform.position.y, this.transform.position.z);
        }
        else
        {
            PosicionCerrada = new Vector3(-4.5f, this.transform.position.y, this.transform.position.z);
        }
    }

    void Start()
    {
        segundero = 0f;
        estadoEle = 0;
    }

    void Update()
    {
        switch (estadoEle)
        {
            // State 0 does nothing but pass to 1, the resting closed state.
            case 0:
                estadoEle = 1;
                break;
            case 1:
                break;
            case 2:
                this.transform.DOMove(PosicionAbierta, TiempoDespl).SetEase(Ease.OutCirc);
                segundero = 0f;
                estadoEle = 5;
                break;
            case 3:
                break;
            case 4:
                this.transform.DOMove(PosicionCerrada, TiempoDespl).SetEase(Ease.OutCirc);
                segundero = 0f;
                estadoEle = 6;
                break;
            case 5:
                segundero += Time.deltaTime;
                // The timer matches the tween duration, so the state advances only once the move
                // has had time to finish. With TiempoDespl at 2, the switch happens on the first
                // frame where more than 2 seconds have accumulated.
                if (segundero > TiempoDespl)
                {
                    estadoEle = 3;
                }

                break;
            case 6:
                segundero += Time.deltaTime;
                if (segundero > TiempoDespl)
                {
                    estadoEle = 1;
                }

                break;
        }
    }
}
