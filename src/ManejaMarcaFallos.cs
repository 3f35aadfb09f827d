/*
 * Drives a miss-count sign through a per-frame state machine held in estadoEle, sliding it with
 * DOTween between its placed position and a hidden spot and showing ControlJuego's miss count by
 * enabling Numeros digit objects. Other scripts set estadoEle to 2 to slide in or 5 to slide out.
 * States 3 and 6 wait TiempoDesplCartel seconds, state 4 redraws only when the count changes, and
 * state 6 leads back to 0, which redraws and then rests in 1.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;

public class ManejaMarcaFallos : MonoBehaviour {

    public int estadoEle;

    private float anguloC;
    private float anguloinicial;
    private Vector3 PosIniAng, PosFinAng;
    private Vector3 PosIni, PosFin;

    [SerializeField] private float TiempoDesplCartel;
    [SerializeField] private float VelocidadCF;
    [SerializeField] private GameObject OControlJuego;
    [SerializeField] private GameObject[] Numeros;
    /// <summary>
    /// ultimoValor holds the count last drawn, which lets state 4 skip redraws when nothing has
    /// changed.
    /// </summary>
    private int ultimoValor, numFallos;
    private float segundero;


    void Start()
    {
        estadoEle = 0;
        segundero = 0f;

        numFallos = 0;
        ultimoValor = 0;
        for(int i = 0; i < 12; i++) { Numeros[i].SetActive(false); }
        Numeros[0].SetActive(true);

        PosIni = transform.position;
        // The hidden spot is 100 units left of and below the placed position: placed at (0,0,0),
        // the sign parks at (-100,-100,0).
        PosFin = new Vector3(PosIni.x - 100f, PosIni.y - 100f, PosIni.z);

        transform.position = PosFin;
    }


    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                anguloC = anguloinicial - 180f;

                numFallos = OControlJuego.GetComponent<ControlJuego>().numFallos;

                for (int i = 0; i < 12; i++) { Numeros[i].SetActive(false);}
                // Counts 0 to 9 each have a digit object at that index, while 10 or more shows
                // objects 10 and 11 together.
                if (numFallos < 10)
                {
                    Numeros[numFallos].SetActive(true);
                }
                else
                {
                    Numeros[12].SetActive(false);
                    Numeros[10].SetActive(true);
                    Numeros[11].SetActive(true);
                }

                ultimoValor = numFallos;

                estadoEle = 1;
                break;
            case 1:
                break;
            case 2:
                transform.DOMove(PosIni, TiempoDesplCartel, false);
                segundero = 0f;
                estadoEle = 3;
                break;
            case 3:
                segundero = segundero + Time.deltaTime;
                // The timer matches the tween length, so the state moves on only once the slide
                // has had time to finish.
                if (segundero > TiempoDesplCartel) { estadoEle = 4; }
                break;
            case 4:
                numFallos = OControlJuego.GetComponent<ControlJuego>().numFallos;
                if(ultimoValor != numFallos)
                {
                    for (int i = 0; i < 12; i++) { Numeros[i].SetActive(false); }
                    if (numFallos < 10)
                    {
                        Numeros[numFallos].SetActive(true);
                    }
                    else
                    {
                        Numeros[12].SetActive(false);
                        Numeros[10].SetActive(true);
                        Numeros[11].SetActive(true);
                    }
                    ultimoValor = numFallos;
                }
                break;
            case 5:
                transform.DOMove(PosFin, TiempoDesplCartel, false);
                segundero = 0f;
                estadoEle = 6;
                break;
            case 6:
                segundero = segundero + Time.deltaTime;
                if (segundero > TiempoDesplCartel) { estadoEle = 0; }
                break;
        }
    }
}
