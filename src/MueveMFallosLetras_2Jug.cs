/*
 * Runs a two-player miss board. Awake raises it 90 units above its scene position. Setting
 * EstadoEle to 1 lowers it over TiempoDesplCartel and then resets the markers, and 4 raises it
 * back to state 0. actualizaMarcador is called once per miss to flash the sirens and move a clock
 * or letter into that miss's slot, recording the value in tablaFallos.
 */
using DG.Tweening;
using UnityEngine;

public class MueveMFallosLetras_2Jug : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] private float TiempoDesplCartel;
    /// <summary>
    /// PosiIni is the scene position, and PosiArrib is 90 units higher, where the board waits.
    /// </summary>
    private Vector3 PosiIni, PosiArrib;
    private float segundero;
    [SerializeField] private GameObject[] letrasMarcador;
    [SerializeField] private Transform[] posicionMarcador;
    [SerializeField] private GameObject[] relojesMarcador;
    [SerializeField] private GameObject[] sirenasMarcador;
    [SerializeField] private GameObject[] monedasMarcador;
    [SerializeField] private int[] tablaFallos;
    public int NUM_Jug;

    private void Awake()
    {
        EstadoEle = 0;
        PosiIni = gameObject.transform.position;
        PosiArrib = PosiIni + new Vector3(0f, 90f, 0f);
        segundero = 0f;
        gameObject.transform.position = PosiArrib;
    }

    void Start()
    {
    }

    void Update()
    {
        switch (EstadoEle)
        {
            case 1://bajando
                gameObject.transform.DOMove(PosiIni, TiempoDesplCartel).SetEase(Ease.InOutSine);
                segundero = 0f;
                EstadoEle = 2;
                break;
            case 2:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel)
                {
                    // The reset happens only after the descent time has passed, so the markers are
                    // rebuilt once the board is in place. State 3 then only keeps counting.
                    reseteaMarcador();
                    segundero = 0f;
                    EstadoEle = 3;//Parado
                }
                break;
            case 3:
                segundero += Time.deltaTime;
                break;
            case 4://Subiendo
                gameObject.transform.DOMove(PosiArrib, TiempoDesplCartel).SetEase(Ease.InOutSine);
                segundero = 0f;
                EstadoEle = 5;
                break;
            case 5:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 0;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sends every letter toward posicionMarcador[11] with mode 1, parks every clock at
    /// posicionMarcador[10] and restores every coin to ManejaMoneda2J state 3. Its loop over the
    /// clocks also writes -2 into tablaFallos, so tablaFallos must be at least as long as
    /// relojesMarcador.
    /// </summary>
    public void reseteaMarcador() {
        for(int i = 0; i < letrasMarcador.Length; i++)
        {
            letrasMarcador[i].GetComponent<MueveLetraFallo2Jug>().ActualizaPosicionFallo(1, posicionMarcador[11].position);
            letrasMarcador[i].GetComponent<MueveLetraFallo2Jug>().estadoEle = 1;
        }
        for (int i = 0; i < relojesMarcador.Length; i++)
        {
            relojesMarcador[i].transform.position = posicionMarcador[10].position;
            tablaFallos[i] = -2;
        }
        for(int i = 0; i < monedasMarcador.Length; i++)
        {
            monedasMarcador[i].SetActive(true);
            monedasMarcador[i].GetComponent<ManejaMoneda2J>().estadoEle = 3;
        }
    }

    /// <summary>
    /// numFallo is one-based and ele is the slot. The first siren fires on every call, and the
    /// second also fires for the tenth miss (ele = 9). Both siren checks come before the range
    /// check.
    /// </summary>
    public void actualizaMarcador(int numFallo, int valFall) {
        sirenasMarcador[0].GetComponent<ManejaSirena>().estadoEle = 1;
        int ele = numFallo - 1;
        if (ele == 9) {
            sirenasMarcador[1].GetComponent<ManejaSirena>().estadoEle = 1;
        }

        if(numFallo > 0 && numFallo < 11)
        {
            // A value outside -1..26 is still recorded here but moves nothing. For example,
            // numFallo 3 with valFall 5 sends letter 5 to slot 2 and sets that slot's coin to
            // state 10.
            tablaFallos[ele] = valFall;
            if(valFall == -1)//Reloj
            {
                monedasMarcador[ele].GetComponent<ManejaMoneda2J>().estadoEle = 10;
                relojesMarcador[ele].transform.position = posicionMarcador[ele].position;
            }
            else if(valFall >= 0 && valFall < 27)//Letras
            {
                monedasMarcador[ele].GetComponent<ManejaMoneda2J>().estadoEle = 10;
                letrasMarcador[valFall].GetComponent<MueveLetraFallo2Jug>().ActualizaPosicionFallo(2, posicionMarcador[ele].position);//Salto de letra
                letrasMarcador[valFall].GetComponent<MueveLetraFallo2Jug>().estadoEle = 3;
            }
        }
    }
}
