/*
 * Slides the object between a closed and an open x position, chosen from CualJug and CualPM, with
 * a DOTween move lasting TiempoDespl. Other code sets estadoEle to 1 to open or to 4 to close. The
 * script starts the tween, waits out its duration, and ends in state 3 (open) or state 0 (closed).
 * Awake only computes the targets and does not move the object.
 */
using DG.Tweening;
using UnityEngine;

public class ControlaPuertaM2jug : MonoBehaviour
{
    [SerializeField] private int CualPM;
    [SerializeField] private int CualJug;
    public int estadoEle;
    [SerializeField] private float TiempoDespl;

    private Vector3 PosicionCerrada;
    private Vector3 PosicionAbierta;

    private float segundero;

    void Awake()
    {
        // CualJug picks the side (positive x for 0, negative otherwise) and CualPM picks one of
        // that side's two closed positions; y and z are always 2.5 and -3.5.
        if (CualJug == 0)
        {
            if (CualPM == 0)
            {
                PosicionCerrada = new Vector3(14.5f, 2.5f, -3.5f);
            }
            else
            {
                PosicionCerrada = new Vector3(7.5f, 2.5f, -3.5f);
            }
        }
        else
        {
            if (CualPM == 0)
            {
                PosicionCerrada = new Vector3(-6.5f, 2.5f, -3.5f);
            }
            else
            {
                PosicionCerrada = new Vector3(-13.5f, 2.5f, -3.5f);
            }
        }

        // Open lies 7 units from closed, toward higher x for CualPM 0 and lower x otherwise. For
        // CualJug 0 and CualPM 0, that gives 14.5 closed and 21.5 open.
        if (CualPM == 0)
        {
            PosicionAbierta = new Vector3(PosicionCerrada.x + 7, 2.5f, -3.5f);
        }
        else
        {
            PosicionAbierta = new Vector3(PosicionCerrada.x - 7, 2.5f, -3.5f);
        }
    }

    void Start()
    {
        segundero = 0f;
        estadoEle = 0;
    }


    void Update()
    {
        // State 3 has no case, so an open door stays put until estadoEle is set to 4.
        switch (estadoEle)
        {
            case 0:
                break;
            case 1:
                this.transform.DOMove(PosicionAbierta, TiempoDespl).SetEase(Ease.InOutFlash);
                segundero = 0f;
                estadoEle = 2;
                break;
            case 2:
                segundero += Time.deltaTime;
                if (segundero > TiempoDespl)
                {
                    estadoEle = 3;
                }

                break;
            case 4:
                this.transform.DOMove(PosicionCerrada, TiempoDespl).SetEase(Ease.InOutFlash);
                segundero = 0f;
                estadoEle = 5;
                break;
            case 5:
                segundero += Time.deltaTime;
                if (segundero > TiempoDespl)
                {
                    // Returning to 0 leaves the door idle and ready to be opened again by setting
                    // 1.
                    estadoEle = 0;
                }

                break;
        }
    }
}
