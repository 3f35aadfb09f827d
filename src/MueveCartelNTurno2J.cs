using UnityEngine;
using DG.Tweening;

/// <summary>
/// Word-count panel. Its position comes from TipoCartelNumPal, not from where it sits in the scene.
/// </summary>
public class MueveCartelNTurno2J : MonoBehaviour
{
    public int estadoEle;

    [SerializeField] private GameObject OControlJuego;
    [SerializeField] private GameObject[] CifrasNpMarca;
    private int NumPalabrasAC;//esta variable es el total de palabras acertadas por los 2 jugadores en la partida

    /// <summary>
    /// Each of the four panels needs its own value so they don't overlap.
    /// </summary>
    [SerializeField] private int TipoCartelNumPal;//este valor debe ser diferente para los 4 carteles (0-1-2-3)

    private Vector3 PosicionIni;
    private Vector3 PosFin;
    [SerializeField] private float TiempoDesplCartel;

    private float segundero;

    /// <summary>
    /// Positions are set in Awake so they exist before any Start, including other scripts that may
    /// set estadoEle early.
    /// </summary>
    void Awake()
    {
        switch (TipoCartelNumPal)
        {
            // Any value other than 0 to 3 leaves PosicionIni at the zero vector.
            default:
                break;

            case 0://jugador 1 palabras
                PosicionIni = new Vector3(-15, 12.5f,-12);
                break;

            case 1://jugador 2 palabras
                PosicionIni = new Vector3(15, 12.5f, -12);
                break;

            case 2://jugador 1 palabras
                PosicionIni = new Vector3(-15, 10f, -11);
                break;

            case 3://jugador 2 palabras
                PosicionIni = new Vector3(15, 10, -11);
                break;
        }
        // Hidden 220 units above the shown position.
        PosFin = PosicionIni + new Vector3(0,220f, 0);

        this.transform.position = PosFin;
    }

    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        //iniciamos el marcador en el numero 0
        segundero = 0;
        NumPalabrasAC = 0;
        Actualiza_NPMarcador(NumPalabrasAC);
        
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            default:
            break;

            case 1://CARTEL BAJANDO
                transform.DOMove(PosicionIni, TiempoDesplCartel, false).SetEase(Ease.InOutSine);
                estadoEle = 2;
                segundero = 0;
            break;

            case 2://Espera
                segundero += Time.deltaTime;

                if (segundero > TiempoDesplCartel)
                {
                    estadoEle = 3;
                }
            break;


            case 4: // CARTEL SUBIENDO
                transform.DOMove(PosFin, TiempoDesplCartel, false).SetEase(Ease.InOutSine);
                estadoEle = 5;
                segundero = 0;
            break;

            case 5: // Espera
                segundero += Time.deltaTime;

                if (segundero > TiempoDesplCartel)
                {
                    estadoEle = 0;
                }
                break;
        }
        
    }

    public void Actualiza_NPMarcador(int NPalabras)
    {
        string NPalabrasString = "";
        char Izero = '0';
        // "#000" pads to three characters, for example 7 gives "007". Values over 999 give more
        // characters and need more than 30 entries.
        NPalabrasString = NPalabras.ToString("#000");//pasa el numero a un string para poder separar la mima en cifras
        for (int i = 0; i < CifrasNpMarca.Length; i++)//apaga las cifras anteriores
        {
            CifrasNpMarca[i].SetActive(false);
        }
        for (int i = 0; i < (NPalabrasString.Length); i++)//cifra los 3 numeros
        {
            // CifrasNpMarca is laid out in groups of ten, one group per character from the left,
            // so "045" lights 0, 14 and 25.
            CifrasNpMarca[(NPalabrasString[i] - Izero) + i*10].SetActive(true);
        }
    }
}
