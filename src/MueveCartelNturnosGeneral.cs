using UnityEngine;
using DG.Tweening;

/// <summary>
/// Panel with two three-digit counters at a fixed position, shown by setting estadoEle to 1 and
/// hidden by setting 4.
/// </summary>
public class MueveCartelNturnosGeneral : MonoBehaviour
{
    public int estadoEle;

    [SerializeField] private GameObject[] CifrasNpMarca1;
    [SerializeField] private GameObject[] CifrasNpMarca2;

    private Vector3 PosicionIni;
    private Vector3 PosFin;
    [SerializeField] private float TiempoDesplCartel;

    private float segundero;

    void Awake()
    {
        // Fixed position, independent of where the object sits in the scene. Hidden 220 units
        // above it.
        PosicionIni = new Vector3(0, 12f, -9.5f);
        PosFin = PosicionIni + new Vector3(0,220f, 0);

        this.transform.position = PosFin;
    }

    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        //iniciamos el marcador en el numero 0
        segundero = 0;
        // Both counters start at 000.
        Actualiza_NPMarcador(0,0);
        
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

    public void Actualiza_NPMarcador(int NPalabrasjug, int NTurnosTotal)
    {
        string Valoractual = "";
        char Izero = '0';

        // Three characters for 0 to 999, for example 12 gives "012". Each array needs 30 entries,
        // ten per character place.
        Valoractual = NPalabrasjug.ToString("#000");//pasa el numero a un string para poder separar la mima en cifras
        for (int i = 0; i < CifrasNpMarca1.Length; i++)//apaga las cifras anteriores
        {
            CifrasNpMarca1[i].SetActive(false);
        }
        for (int i = 0; i < (Valoractual.Length); i++)//cifra los 3 numeros
        {
            // The character value plus ten per place: "012" lights 0, 11 and 22.
            CifrasNpMarca1[(Valoractual[i] - Izero) + i*10].SetActive(true);
        }

        Valoractual = "";
        // Second counter, same layout and same 0 to 999 range as the first.
        Valoractual = NTurnosTotal.ToString("#000");//pasa el numero a un string para poder separar la mima en cifras
        for (int i = 0; i < CifrasNpMarca2.Length; i++)//apaga las cifras anteriores
        {
            CifrasNpMarca2[i].SetActive(false);
        }
        for (int i = 0; i < (Valoractual.Length); i++)//cifra los 3 numeros
        {
            CifrasNpMarca2[(Valoractual[i] - Izero) + i * 10].SetActive(true);
        }
    }
}
