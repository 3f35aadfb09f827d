/*
 * Moves a two-player pause sign between its placed position and a point 90 units above it, using
 * DOTween with InOutSine easing. The public EstadoEle drives it: 1 starts the descent, and 2 waits
 * TiempoDesplCartel seconds before resting at 3. 4 starts the ascent, and 5 waits before returning
 * to 0.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCartelPausa2J : MonoBehaviour
{
    public int EstadoEle;

    public int NumTurnoJug;

    [SerializeField] private float TiempoDesplCartel;
    private Vector3 PosiIni;
    private Vector3 PosiArrib;

    private float segundero;

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
        PosiIni = this.transform.position;
        PosiArrib = PosiIni + new Vector3(0, 90, 0);

        segundero = 0;

       this.transform.position = PosiArrib;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            default:
            break;

            case 1://CARTEL BAJANDO
                transform.DOMove(PosiIni, TiempoDesplCartel, false).SetEase(Ease.InOutSine);
                segundero = 0;
                EstadoEle = 2;
            break;

            case 2://Espera
                segundero += Time.deltaTime;

                // segundero is reset when each tween starts, so the wait matches the tween length.
                // With a TiempoDesplCartel of 0.5, the state flips on the first frame past half a
                // second.
                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 3;
                }
                break;

            case 4: // CARTEL SUBIENDO
                transform.DOMove(PosiArrib, TiempoDesplCartel, false).SetEase(Ease.InOutSine);
                segundero = 0;
                EstadoEle = 5;
            break;

            case 5: // Espera
                segundero += Time.deltaTime;

                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 0;
                }
                break;
        }
    }
}
