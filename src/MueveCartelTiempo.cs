using UnityEngine;
using DG.Tweening;

/// <summary>
/// Countdown panel with three digit places and warning sirens. Other scripts drive it by setting
/// estadoEle to 2 (show) or 4 (hide).
/// </summary>
public class MueveCartelTiempo : MonoBehaviour
{
    public int estadoEle;

    [SerializeField] private float velocidadCartel;
    [SerializeField] private float TiempoDesplCartel;

    [SerializeField] private GameObject OControJuego;
    [SerializeField] private GameObject[] ObjCifras;
    [SerializeField] private GameObject[] Sirenas;

    private int Ultimovalor;
    private float segundero;

    private Vector3 PosicionInicial;
    private Vector3 PosicionFinal;

    [SerializeField] private GameObject MixerSonido;
    private bool Ysono;
    // Start is called before the first frame update
    void Start()
    {
        PosicionInicial = this.transform.position;
        // Hidden spot is 90 units above the scene position.
        PosicionFinal = new Vector3(PosicionInicial.x,PosicionInicial.y+90, PosicionInicial.z);

        this.transform.position = PosicionFinal;
        segundero = 0;
        estadoEle = 0;
        Ultimovalor = 0;
        // ObjCifras holds 30 objects: 0-9 units, 10-19 tens, 20-29 hundreds. Only one per group is
        // active at a time.
        for (int i = 0; i < ObjCifras.Length; i++)
        {
            ObjCifras[i].SetActive(false);
        }
        // Turns on the zero of each place so the panel reads 000 at start.
        ObjCifras[0].SetActive(true);//cifra
        ObjCifras[10].SetActive(true);//decena
        ObjCifras[20].SetActive(true);//centena

        Sirenas[0].SetActive(true);
        Sirenas[2].SetActive(true);
        Sirenas[1].SetActive(false);
        Sirenas[3].SetActive(false);
        Ysono = false;
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;
        switch (estadoEle)
        {
            case 0:
                estadoEle = 1;
                Sirenas[0].SetActive(true);
                Sirenas[2].SetActive(true);
                Sirenas[1].SetActive(false);
                Sirenas[3].SetActive(false);
            break;//inicio

            case 2: // sube la posicion del cartel
                transform.DOMove(PosicionInicial, TiempoDesplCartel, false).SetEase(Ease.Flash);
                estadoEle = 3;
            break;

            case 3: //actualiza cartel
                // The digits are redrawn only on frames where tiempoJuego1J differs from the last
                // value seen; the sirens below blink on every frame.
                if(Ultimovalor != OControJuego.GetComponent<ControlJuego>().tiempoJuego1J) //si cambia el valor del tiempo se actualiza
                {
                    Ultimovalor = OControJuego.GetComponent<ControlJuego>().tiempoJuego1J;

                    // Values outside 0 to 999 leave the previous digits on screen.
                    if(Ultimovalor >-1 && Ultimovalor <1000)
                    {
                        for (int i = 0; i < ObjCifras.Length; i++)//apaga las cifras anteriores
                        {
                            ObjCifras[i].SetActive(false);
                        }
                        // For example 125 lights index 5, index 10 + 2 = 12, and index 20 + 1 =
                        // 21.
                        ObjCifras[Ultimovalor % 10].SetActive(true);// enciende la cifra que representa al valor
                        ObjCifras[10+((Ultimovalor / 10) % 10)].SetActive(true);// enciende la cifra que representa al valor
                        ObjCifras[20 + ((Ultimovalor / 100) % 10)].SetActive(true);// enciende la cifra que representa al valor
                    }
                }

                    // Siren slots 0/2 are the idle look and 1/3 the alarm look. Slots 4 and 5
                    // carry MueveSirenaRotando and are started only from state 0, so a running
                    // rotation isn't restarted.
                    if(Ultimovalor < 6 && Ultimovalor > 0)//cuando quedan 5 o menos segundos, suena una sirena para avisar a los jugadores
                    {
                        if (Sirenas[4].GetComponent<MueveSirenaRotando>().EstadoEle == 0)
                        {
                            Sirenas[4].GetComponent<MueveSirenaRotando>().EstadoEle = 1;
                        }
                        if (Sirenas[5].GetComponent<MueveSirenaRotando>().EstadoEle == 0)
                        {
                            Sirenas[5].GetComponent<MueveSirenaRotando>().EstadoEle = 1;
                        }

                        // segundero * 6 rounded, modulo 6, splits each second into six steps.
                        // Steps 0-2 show the alarm look and 3-5 the idle look.
                        if (((Mathf.RoundToInt(segundero*6)) % 6) < 3)
                        {
                            Sirenas[1].SetActive(true);
                            Sirenas[3].SetActive(true);
                            Sirenas[0].SetActive(false);
                            Sirenas[2].SetActive(false);
                            // Ysono lets the sound play once per alarm phase and is cleared in the
                            // idle phase. Within 1 to 5 only the value 3 passes the % 3 test.
                            if (!Ysono && (Ultimovalor % 3 == 0))//cada 3 segudnos, reproduce un ciudado normal
                            {
                                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(5);
                                Ysono = true;
                            }
                        }
                        else
                        {
                            Ysono = false;
                            Sirenas[0].SetActive(true);
                            Sirenas[2].SetActive(true);
                            Sirenas[1].SetActive(false);
                            Sirenas[3].SetActive(false);
                        }
                        
                    }else
                    {
                        Sirenas[0].SetActive(true);
                        Sirenas[2].SetActive(true);
                        Sirenas[1].SetActive(false);
                        Sirenas[3].SetActive(false);
                        // Outside the 1 to 5 window both rotating sirens are sent to state 3.
                        Sirenas[4].GetComponent<MueveSirenaRotando>().EstadoEle = 3;
                        Sirenas[5].GetComponent<MueveSirenaRotando>().EstadoEle = 3;
                    }
            break;

            case 4: //baja la posicion del cartel
                transform.DOMove(PosicionFinal, TiempoDesplCartel, false).SetEase(Ease.Flash);
                estadoEle = 0;
            break;

            default:
            break;
        }

        
    }
}
