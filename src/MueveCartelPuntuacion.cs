/*
 * Shows a single-player board that slides in from an offset and displays either the score as ten
 * digits or, in relax mode, the elapsed play time as days, hours, minutes and seconds. Each digit
 * is drawn by instantiating the Numeros prefab for its value at an anchor from PosNumeros and
 * parenting it under CartelPapito, after destroying whatever the same Cifras slot held. The mode
 * and the values come from the ControlJuego component on OControlJuego. Writing 2 or 5 into the
 * public estadoEle moves the board in or out.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// controla el puntuaje que se le otorga al jugador
/// </summary>
public class MueveCartelPuntuacion : MonoBehaviour
{
    public int estadoEle;

    [SerializeField] private GameObject[] Numeros;
    [SerializeField] private GameObject[] PosNumeros;
    [SerializeField] private GameObject[] Cifras;
    private Vector3 PosicionInicial;
    private Vector3 PosicionFinal;
    [SerializeField] private float TiempoDesplCartel;

    [SerializeField] private GameObject OControlJuego;//administra toda la logica del juego

    [SerializeField] private GameObject CartelPapito;

    private int PuntuacionJ1;
    //cartel tiempo jugador
    private bool SinModoRelaxJ;
    private float TsegunderoJPartidaR;//para modo relax

    // Start is called before the first frame update
    void Start()
    {
        PosicionInicial = this.transform.position;
        estadoEle = 0;

        // The hidden spot is 9 along x, 4.5 down and 2 less in z from the placed position. Case 0
        // recomputes the same value.
        PosicionFinal = PosicionInicial + new Vector3(9f, -4.5f, -2);
        this.transform.position = PosicionFinal;
        // The mode is read once here for the first draw, and again every frame in Update, so a
        // mode change takes effect on the next frame.
        SinModoRelaxJ = OControlJuego.GetComponent<ControlJuego>().SinModoRelax;

        if (SinModoRelaxJ)
        {
            PuntuacionJ1 = 0;

            PuntuacionJ1 = 0;
            // The format gives at least ten characters, and any non-negative int has at most ten
            // digits. So 0 becomes "0000000000" and 42 becomes "0000000042", one character per
            // Cifras slot.
            string CifrasTexto = PuntuacionJ1.ToString("#0000000000");
            for (int i = 0; i < CifrasTexto.Length; i++)
            {
                this.creaCifra(i, CifrasTexto);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        SinModoRelaxJ = OControlJuego.GetComponent<ControlJuego>().SinModoRelax;
        switch (estadoEle)
        {
            // Resets to the hidden spot and parks in state 1, which nothing in this class leaves.
            case 0://inicio posicion fuera de la vista
                PosicionFinal = PosicionInicial + new Vector3(9f, -4.5f, -2);
                this.transform.position = PosicionFinal;
                estadoEle = 1;
                break;

            case 2: //posicionSubiendo
                // State 3 is set in the same frame the tween starts, so the digits are drawn while
                // the board is still moving.
                transform.DOMove(PosicionInicial, TiempoDesplCartel, false).SetEase(Ease.Flash);
                estadoEle = 3;
            break;

            // Draws the score once, on arrival. In relax mode nothing is drawn here, and the time
            // first appears in state 4.
            case 3: //muestra datos
                    //Puntuacion
                if (SinModoRelaxJ)
                {
                    PuntuacionJ1 = OControlJuego.GetComponent<ControlJuego>().puntuacion1J;
                    string CifrasTexto = PuntuacionJ1.ToString("#0000000000");
                    for (int i = 0; i < 10; i++)
                    {
                        Destroy(Cifras[i]);

                        // Character i picks the prefab by digit value and uses anchor
                        // PosNumeros[10 - i]. The leftmost digit goes to PosNumeros[10] and the
                        // rightmost to PosNumeros[1], so PosNumeros needs eleven entries in score
                        // mode.
                        Cifras[i] = Instantiate<GameObject>(Numeros[CifrasTexto[i] - '0'], PosNumeros[10-i].transform.position, Numeros[CifrasTexto[i] - '0'].transform.rotation);
                        Cifras[i].SetActive(true);

                        Cifras[i].transform.SetParent(CartelPapito.transform);
                    }
                }
                estadoEle = 4;
                break;

            // State 4 has no exit here and rebuilds the whole display every frame, destroying and
            // instantiating each digit. Any change in score or time therefore shows on the next
            // frame.
            case 4:
                if (SinModoRelaxJ)
                {
                    PuntuacionJ1 = OControlJuego.GetComponent<ControlJuego>().puntuacion1J;
                    string CifrasTexto = PuntuacionJ1.ToString("#0000000000");
                    for (int i = 0; i < 10; i++)
                    {
                        Destroy(Cifras[i]);

                        Cifras[i] = Instantiate<GameObject>(Numeros[CifrasTexto[i] - '0'], PosNumeros[10-i].transform.position, Numeros[CifrasTexto[i] - '0'].transform.rotation);
                        Cifras[i].SetActive(true);

                        Cifras[i].transform.SetParent(CartelPapito.transform);
                    }
                }
                else
                {
                    TsegunderoJPartidaR =(OControlJuego.GetComponent<ControlJuego>().segunderoJPartidaRelax);

                    // Splits elapsed seconds into fields that wrap: 93784 seconds gives 4 seconds,
                    // 3 minutes, 2 hours (26 % 24) and 1 day. Days wrap at 100, so each field fits
                    // in two digits.
                    int TiempoMostrarSegundos = Mathf.FloorToInt(TsegunderoJPartidaR);
                    int segundos;
                    int minutos;
                    int horas;
                    int dias;
                    
                    segundos = TiempoMostrarSegundos % 60;
                    minutos = (TiempoMostrarSegundos / 60) % 60;
                    horas = (TiempoMostrarSegundos / 3600) % 24;
                    dias = (TiempoMostrarSegundos / 86400) % 100;

                    string CifrasTexto;
                                    
                    // Each field is formatted to two characters. Index 1 is the units digit and
                    // fills the even slot, and index 0 is the tens digit and fills the odd slot.
                    // Slots 0 to 7 thus hold units and tens of seconds, minutes, hours and then
                    // days.
                    CifrasTexto = segundos.ToString("#00");

                    Destroy(Cifras[0]);
                    // Relax-mode digits take their rotation from the anchor, while score digits
                    // take it from the prefab.
                    Cifras[0] = Instantiate<GameObject>(Numeros[CifrasTexto[1] - '0'],PosNumeros[0].transform.position, PosNumeros[0].transform.rotation);
                    Cifras[0].transform.SetParent(CartelPapito.transform);

                    Destroy(Cifras[1]);
                    Cifras[1] = Instantiate<GameObject>(Numeros[CifrasTexto[0] - '0'], PosNumeros[1].transform.position, PosNumeros[1].transform.rotation);
                    Cifras[1].transform.SetParent(CartelPapito.transform);
  
                    CifrasTexto = minutos.ToString("#00");

                    Destroy(Cifras[2]);
                    Cifras[2] = Instantiate<GameObject>(Numeros[CifrasTexto[1] - '0'], PosNumeros[2].transform.position, PosNumeros[2].transform.rotation);
                    Cifras[2].transform.SetParent(CartelPapito.transform);

                    Destroy(Cifras[3]);
                    Cifras[3] = Instantiate<GameObject>(Numeros[CifrasTexto[0] - '0'], PosNumeros[3].transform.position, PosNumeros[3].transform.rotation);
                    Cifras[3].transform.SetParent(CartelPapito.transform);

                    CifrasTexto = horas.ToString("#00");

                    Destroy(Cifras[4]);
                    Cifras[4] = Instantiate<GameObject>(Numeros[CifrasTexto[1] - '0'], PosNumeros[4].transform.position, PosNumeros[4].transform.rotation);
                    Cifras[4].transform.SetParent(CartelPapito.transform);

                    Destroy(Cifras[5]);
                    Cifras[5] = Instantiate<GameObject>(Numeros[CifrasTexto[0] - '0'], PosNumeros[5].transform.position, PosNumeros[5].transform.rotation);
                    Cifras[5].transform.SetParent(CartelPapito.transform);

                    CifrasTexto = dias.ToString("#00");

                    Destroy(Cifras[6]);
                    Cifras[6] = Instantiate<GameObject>(Numeros[CifrasTexto[1] - '0'], PosNumeros[6].transform.position, PosNumeros[6].transform.rotation);
                    Cifras[6].transform.SetParent(CartelPapito.transform);

                    Destroy(Cifras[7]);
                    Cifras[7] = Instantiate<GameObject>(Numeros[CifrasTexto[0] - '0'], PosNumeros[7].transform.position, PosNumeros[7].transform.rotation);
                    Cifras[7].transform.SetParent(CartelPapito.transform);

                }
                break;

            case 5: //posicion bajando
                // Going straight to state 0 means the next frame sets the position to
                // PosicionFinal, the same point this tween is heading for.
                transform.DOMove(PosicionFinal, TiempoDesplCartel, false).SetEase(Ease.Flash);
                estadoEle = 0;
            break; 

            default:
                break;
        }
    }

    /// <summary>
    /// Draws score digit ccN of CifrasTexto at PosNumeros[10 - ccN]. Both branches build the same
    /// instance, but the first also destroys what the slot held. Only Start calls this method.
    /// </summary>
    private void creaCifra(int ccN,string CifrasTexto)
    {
        if(Cifras[ccN] != null)
        {
            Destroy(Cifras[ccN].gameObject);//se eliman las cifras anteriors
            Cifras[ccN] = Instantiate<GameObject>(Numeros[CifrasTexto[ccN] - '0']);
            Cifras[ccN].SetActive(true);
            Cifras[ccN].transform.position = PosNumeros[10-ccN].transform.position;
            Cifras[ccN].transform.SetParent(CartelPapito.transform);
        }else
        {
            Cifras[ccN] = Instantiate<GameObject>(Numeros[CifrasTexto[ccN] - '0']);
            Cifras[ccN].SetActive(true);
            Cifras[ccN].transform.position = PosNumeros[10 - ccN].transform.position;
            Cifras[ccN].transform.SetParent(CartelPapito.transform);
        }
        
    }
}
