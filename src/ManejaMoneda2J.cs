/*
 * Animates a coin and its light in two-player mode, using a state machine in estadoEle and
 * positions fixed in Awake. State 10 puts the coin at its start and flies it to one of two marker
 * positions chosen by cualMarcadorFallo. It then moves the coin to a shared point, drops it to a
 * far-off position and hides it through state 1. State 3 returns the coin to its start and shows
 * it. States 4 to 9 do nothing.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;

public class ManejaMoneda2J : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private GameObject[] monedaYLuz;
    [SerializeField] private Vector3[] PosMonedaFallo;
    [SerializeField] private float[] TiempoDesplMoneda;
    private float segundero;
    [SerializeField] private int cualMarcadorFallo;

    private void Awake()
    {
        // Overwrites any positions set in the Inspector, and index 0 keeps the object's current x.
        PosMonedaFallo = new Vector3[5];
        PosMonedaFallo[0] = new Vector3(transform.position.x, 3.9f, -9f);
        PosMonedaFallo[1] = new Vector3(0f, -10f, 0f);
        PosMonedaFallo[2] = new Vector3(-1.25f, 7.5f, -18.5f);
        PosMonedaFallo[3] = new Vector3(1.25f, 7.5f, -18.5f);
        PosMonedaFallo[4] = new Vector3(0f, 6f, -16f);
        segundero = 0f;
    }

    void Start()
    {
        monedaYLuz[0].SetActive(true);
        monedaYLuz[1].SetActive(true);
        estadoEle = 0;
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                break;
            case 1:
                monedaYLuz[0].SetActive(false);
                monedaYLuz[1].SetActive(false);
                estadoEle = 2;
                break;
            case 2:
                break;
            case 3:
                transform.position = PosMonedaFallo[0];
                monedaYLuz[0].SetActive(true);
                monedaYLuz[1].SetActive(true);
                estadoEle = 0;
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                break;
            case 9:
                break;
            case 10:
                transform.position = PosMonedaFallo[0];
                // A cualMarcadorFallo of 0 picks index 2 (x -1.25) and 1 picks index 3 (x 1.25).
                // It must be 0 or 1 to stay within the five positions.
                transform.DOMove(PosMonedaFallo[2 + cualMarcadorFallo], TiempoDesplMoneda[0], false);
                segundero = 0f;
                estadoEle = 11;
                break;
            case 11:
                segundero = segundero + Time.deltaTime;
                // Each leg waits for its own entry of TiempoDesplMoneda, so that array needs at
                // least two entries.
                if (segundero > TiempoDesplMoneda[0])
                {
                    transform.DOMove(PosMonedaFallo[4], TiempoDesplMoneda[1], false);
                    segundero = 0f;
                    estadoEle = 12; 
                }
                break;
            case 12:
                segundero = segundero + Time.deltaTime;
                if (segundero > TiempoDesplMoneda[1])
                {
                    segundero = 0f;
                    estadoEle = 1;
                    transform.position = PosMonedaFallo[1];
                }
                break;
        }
    }
}
