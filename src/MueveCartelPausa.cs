/*
 * Slides a pause sign between its placed position and a point 80 units above it with DOTween,
 * driven by the public estadoEle. Start takes the placed position as the on-screen spot and hides
 * the sign. States 2, 5 and then 3 lower it, and states 4, 6 and then 0 raise it. Each wait lasts
 * TiempoDesplCartel, so the next state begins only once the tween is done.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCartelPausa : MonoBehaviour
{
    public int estadoEle;

    private Vector3 PosicionInicial;
    private Vector3 PosicionFinApar;
    [SerializeField] private float TiempoDesplCartel;
    [SerializeField] private float VelocidadBajada;

    private float segundero;

    // Start is called before the first frame update
    void Start()
    {
        segundero = 0;
        estadoEle = 0;
        // The position set in the editor becomes the on-screen spot, so the sign must be placed
        // there before Start runs.
        PosicionInicial = this.transform.position;
        PosicionFinApar = new Vector3(PosicionInicial.x, PosicionInicial.y + 80f, PosicionInicial.z);
        this.transform.position = PosicionFinApar;
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            // Snaps back to the hidden point and then parks in state 1, which nothing in this
            // class leaves. Writing 2 to estadoEle is what lowers the sign.
            case 0:
                transform.position = PosicionFinApar;
                estadoEle = 1;
                break;

            case 2: //CARTEL BAJANDO
                transform.DOMove(PosicionInicial, TiempoDesplCartel, false);
            
                segundero = 0;
                estadoEle = 5;
            break;

            case 5: //ESPERA
                segundero += Time.deltaTime;

                if (segundero > TiempoDesplCartel)
                {
                    estadoEle = 3;
                }
                break;


            case 4: // CARTEL SUBIENDO
                transform.DOMove(PosicionFinApar, TiempoDesplCartel, false);
                estadoEle = 6;
                segundero = 0;
                break;

            case 6: //ESPERA
                segundero += Time.deltaTime;

                if (segundero > TiempoDesplCartel)
                {
                    estadoEle = 0;
                }
                break;


            default:
                break;
        }
    }
}
