/*
 * Shows a counter sign that slides in, tracks a count held by ControlJuego and slides out again.
 * tipoPalabraOPerfect 0 reads NumPalabrasAcer1JPun, and any other value reads NumPerfect1JP. The
 * count is drawn by switching on one digit object per character position. The display is redrawn
 * only when the count differs from ultimoVal. Command 2 slides the sign in and 4 slides it out;
 * each waits TiempoDesplCartel, then moves to 3, where the counter updates every frame, or back to
 * 0.
 */
using UnityEngine;

using DG.Tweening;

public class MueveCartelNPalabras : MonoBehaviour
{
    public int estadoEle;

    [SerializeField] private GameObject OControlJuego;
    [SerializeField] private GameObject[] CifrasNpMarca;
    [SerializeField] private float velocidadCartel;

    [SerializeField] private int NumPalabrasAC;

    private int ultimoVal;

    [SerializeField] private int tipoPalabraOPerfect;

    private Vector3 PosicionIni, PosFin;

    [SerializeField] private float TiempoDesplCartel;

    private float segundero;
    // Start is called before the first frame update
    void Start()
    {
        PosicionIni = transform.position;
        // The hidden spot uses an absolute y of 90, not an offset from the scene position.
        PosFin = new Vector3(transform.position.x, 90, transform.position.z);
        estadoEle = 0;
        segundero = 0;
        if (tipoPalabraOPerfect==0)
        {
            NumPalabrasAC = OControlJuego.GetComponent<ControlJuego>().NumPalabrasAcer1JPun;
            ultimoVal = NumPalabrasAC;
        }
        else
        {
            NumPalabrasAC = OControlJuego.GetComponent<ControlJuego>().NumPerfect1JP;
            ultimoVal = NumPalabrasAC;
        }
        // Draws the starting count, so the digits are already correct before the first slide-in.
        Actualiza_NPMarcador(NumPalabrasAC);
    }
        
        // Update is called once per frame
        void Update()
    {
        switch (estadoEle)
        {
            // Snaps to the hidden spot and idles in 1, which has no case.
            case 0:
                transform.position = PosFin;
                estadoEle = 1;
                break;
            case 2:
                transform.DOMove(PosicionIni,TiempoDesplCartel);
                estadoEle = 5;
                segundero = 0;
                break;
            // Polls every frame while the sign is shown; ultimoVal limits redraws to frames where
            // the count changed.
            case 3:
                NumPalabrasAC = OControlJuego.GetComponent<ControlJuego>().NumPalabrasAcer1JPun;
                if (tipoPalabraOPerfect==0)
                {
                    NumPalabrasAC = OControlJuego.GetComponent<ControlJuego>().NumPalabrasAcer1JPun;
                    if (ultimoVal != NumPalabrasAC)
                    {
                        Actualiza_NPMarcador(NumPalabrasAC);
                        ultimoVal = NumPalabrasAC;
                    }
                }
                else
                {
                    NumPalabrasAC = OControlJuego.GetComponent<ControlJuego>().NumPerfect1JP;
                    if (ultimoVal != NumPalabrasAC)
                    {
                        Actualiza_NPMarcador(NumPalabrasAC);
                        ultimoVal = NumPalabrasAC;
                    }
                }

                break;
            case 4:
                transform.DOMove(PosFin, TiempoDesplCartel);
                estadoEle = 6;
                segundero = 0;
                break;

            case 5:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel)
                {
                    estadoEle = 3;
                }
                break;

            case 6:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel)
                {
                    estadoEle = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Formats the count with at least three digits, so 7 becomes 007 and 1234 stays 1234. It turns
    /// every digit object off, then lights one per character at digit + position × 10.
    /// CifrasNpMarca is thus laid out in blocks of ten (0–9 first, 10–19 second, 20–29 third), so
    /// 42 lights 0, 14 and 22. A count of 1000 or more needs entries 30–39.
    /// </summary>
    private void Actualiza_NPMarcador(int NPalabras)
    {
        string text = "";
        string cero = "0";
        text = NPalabras.ToString("#000");
        for (int i = 0; i < CifrasNpMarca.Length; i++)
        {
            CifrasNpMarca[i].SetActive(false);
        }
        for (int i = 0; i < text.Length; i++)
        {
            CifrasNpMarca[text[i]-cero[0]+i*10].SetActive(true);
        }
    }
}
