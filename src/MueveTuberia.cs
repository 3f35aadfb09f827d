/*
 * Slides a pipe between two fixed points, (-27, -6, -6) and (-24, 0, -6). State 0 snaps it down,
 * hides the smoke and idles in state 1. State 2 tweens it up with the smoke showing, and after
 * TiempoDesplTub state 3 places it exactly at the end and holds in state 4. State 5 tweens it back
 * down with the smoke off and returns to 0.
 */
using DG.Tweening;
using UnityEngine;

public class MueveTuberia : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private float VelocidadTuberia;
    [SerializeField] private GameObject ManejaLetras, HumoTuberia;
    private Vector3 PosiInicial, PosiFinal;
    [SerializeField] private float TiempoDesplTub;
    private float segundero;

    void Start()
    {
        PosiInicial = new Vector3(-27f, -6f, -6f);
        PosiFinal = new Vector3(-24f, 0f, -6f);
        segundero = 0f;
        estadoEle = 0;
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                transform.position = PosiInicial;
                HumoTuberia.SetActive(false);
                estadoEle = 1;
                break;
            case 2:
                // The move uses DOTween's default easing, and completion is tracked by the
                // segundero timer in state 6.
                transform.DOMove(PosiFinal, TiempoDesplTub);
                estadoEle = 6;
                segundero = 0f;
                HumoTuberia.SetActive(true);
                break;
            case 6:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplTub)
                {
                    estadoEle = 3;
                }
                break;
            case 3:
                // Sets the exact end point after the timer, so the pipe rests precisely at
                // PosiFinal.
                transform.position = PosiFinal;
                estadoEle = 4;
                break;
            case 4://Fin desplazamiento tuberia
                break;
            case 5://Tuberia abajo
                // After this tween's time passes, state 7 returns to 0, which snaps the pipe to
                // PosiInicial and hides the smoke again.
                transform.DOMove(PosiInicial, TiempoDesplTub);
                HumoTuberia.SetActive(false);
                estadoEle = 7;
                segundero = 0f;
                break;
            case 7:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplTub)
                {
                    estadoEle = 0;
                }
                break;
        }
    }
}
