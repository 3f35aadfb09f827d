/*
 * Spins an object about its vertical axis every frame and moves it along a three-leg path driven
 * by EstadoEle, which is set from outside. Setting it to 1 starts the path: each leg starts a
 * DOTween move, then a waiting state counts the same duration before the next leg. After the last
 * leg, the object is parked at (0,-10,0) in state 4, which does nothing. States 5 and 6 snap it to
 * the upper end point, and 20 parks it at once.
 */
using DG.Tweening;
using UnityEngine;

public class RotaMoneda : MonoBehaviour
{
    public int EstadoEle;
    
    [SerializeField] float VelocidadGiro;
    [SerializeField] float TiempoVeloGiro;
    [SerializeField] float TiempoDespl1;
    [SerializeField] float TiempoDespl2;
    [SerializeField] float TiempoDespl3;

    Vector3 ActualEulerAngles;
    Vector3 PosicionInicial;
    [SerializeField] Transform PosicionfinalArribaNV;
    [SerializeField] Transform Posicionfinal1;

    float segundero;
    // Awake is called when the script instance is being loaded
    void Awake()
    {
        EstadoEle = 0;//es el estado de la moneda 0 inmovil(esperando), 1 lanzando

        PosicionInicial = transform.position;
        segundero = 0;
    }


    // Update is called once per frame
    void Update()
    {
        // The angle builds up from zero, so any starting rotation set in the scene is replaced on
        // the first frame.
        ActualEulerAngles += new Vector3(0, 1, 0) * Time.deltaTime * VelocidadGiro;
        transform.eulerAngles = ActualEulerAngles;

        switch (EstadoEle)
        {
            // State 0, and any value without a case, leaves the position alone while the spin
            // continues.
            default:
                break;
            case 1:
                EstadoEle = 10;
                break;
            case 10:
                // The first leg moves 2 units along -z from the position recorded in Awake, not
                // from the current position.
                transform.DOMove(PosicionInicial + new Vector3(0f, 0f, -2f), TiempoDespl1);
                segundero = 0;
                EstadoEle = 11;
                break;
            case 11:
                segundero += Time.deltaTime;
                // The timer resets when each leg starts. With TiempoDespl1 at 0.5, for example,
                // the next leg starts on the first frame after 0.5 s.
                if(segundero > TiempoDespl1)
                {
                    EstadoEle = 12;
                }
                break;
            case 12:
                transform.DOMove(Posicionfinal1.transform.position, TiempoDespl2);
                segundero = 0;
                EstadoEle = 13;
                break;
            case 13:
                segundero += Time.deltaTime;
                if (segundero > TiempoDespl2)
                {
                    EstadoEle = 14;
                }
                break;
            case 14:
                transform.DOMove(PosicionfinalArribaNV.transform.position, TiempoDespl3);
                segundero = 0;
                EstadoEle = 15;
                break;
            case 15:
                segundero += Time.deltaTime;
                if (segundero > TiempoDespl3)
                {
                    EstadoEle = 4;
                    transform.position = new Vector3(0, -10, 0);
                }
                break;
            case 4:
                break;
            case 5:
                transform.position = PosicionfinalArribaNV.position;
                EstadoEle = 0;
                break;
            case 6:
                transform.position = PosicionfinalArribaNV.position;
                EstadoEle = 0;
                break;
            case 20:
                EstadoEle = 4;
                transform.position = new Vector3(0, -10, 0);
                break;

        }
    }
}
