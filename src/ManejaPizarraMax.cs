using UnityEngine;
using TMPro;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;

public class ManejaPizarraMax : MonoBehaviour {

    public int estadoEle;

    [SerializeField] private TextMeshPro[] refTextosPizarra;
    private int idiomaCartel;

    void Start()
    {
        for (int i = 0; i < refTextosPizarra.Length; i++) { refTextosPizarra[i].text = ""; }
        idiomaCartel = 0;
        estadoEle = 0;
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                break;
            case 1:
                // Blanks every field and returns to idle, so the board stays empty until
                // actualizaTexto is called again.
                for (int i = 0; i < refTextosPizarra.Length; i++) { refTextosPizarra[i].text = ""; }
                estadoEle = 0;
                break;
        }
    }
    public void actualizaTexto(int cual, int valor, int valor2)
    {
        switch (cual)
        {
            case 0:
                // For example, valor 0 gives 1 (Spanish) and valor 1 gives 2 (English).
                idiomaCartel = valor + 1;
                if(idiomaCartel == 1)
                {
                    refTextosPizarra[0].text = "MÁXIMAS PUNTUACIONES:";
                }
                else
                {
                    refTextosPizarra[0].text = "HIGH SCORES:";
                }
                break;
            case 1:
                if (idiomaCartel == 1)
                {
                    refTextosPizarra[1].text = "NÚMERO DE PALABRAS: "+ valor.ToString() + ".";
                }
                else
                {
                    refTextosPizarra[1].text = "NUMBER OF WORDS: " + valor.ToString() + ".";
                }
                break;
            case 2:
                if (idiomaCartel == 1)
                {
                    refTextosPizarra[2].text = "NÚMERO DE PERFECTOS: " + valor.ToString() + ".";
                }
                else
                {
                    refTextosPizarra[2].text = "NUMBER OF PERFECTS: " + valor.ToString() + ".";
                }
                break;
            case 3:
                if (idiomaCartel == 1)
                {
                    refTextosPizarra[3].text = "TIEMPO JUGADO: " + convierteAHora(valor) + ".";
                }
                else
                {
                    refTextosPizarra[3].text = "TIME PLAYED: " + convierteAHora(valor) + ".";
                }
                break;
            case 4:
                    if (idiomaCartel == 1)
                {
                    refTextosPizarra[4].text = "PUNTUACIÓN: " + conviertePuntuacion(valor) + ".";
                }
                else
                {
                    refTextosPizarra[4].text = "SCORE: " + conviertePuntuacion(valor) + ".";
                }
                break;
            case 5:
                    if (idiomaCartel == 1)
                {
                    refTextosPizarra[5].text = "CONOCIMIENTO: " + conviertePuntuacion(valor) + ".";
                }
                else
                {
                    refTextosPizarra[5].text = "KNOWLEDGE: " + conviertePuntuacion(valor) + ".";
                }
                break;
            case 6:
                    if (idiomaCartel == 1)
                {
                    refTextosPizarra[6].text = "";
                    // The singular is used only for exactly 1, and 0 takes the plural, so valor 0
                    // with valor2 1 reads 0 PAREJAS Y 1 TABLERO.
                    if (valor == 1) { refTextosPizarra[6].text = refTextosPizarra[6].text + valor.ToString() + " PAREJA Y "; }
                    else { refTextosPizarra[6].text = refTextosPizarra[6].text + valor.ToString() + " PAREJAS Y "; }
                    if (valor2 == 1) { refTextosPizarra[6].text = refTextosPizarra[6].text + valor2.ToString() + " TABLERO."; }
                    else { refTextosPizarra[6].text = refTextosPizarra[6].text + valor2.ToString() + " TABLEROS."; }
                }
                else
                {
                    refTextosPizarra[6].text = "";
                    if (valor == 1) { refTextosPizarra[6].text = refTextosPizarra[6].text + valor.ToString() + " PAIR AND "; }
                    else { refTextosPizarra[6].text = refTextosPizarra[6].text + valor.ToString() + " PAIRS AND "; }
                    if (valor2 == 1) { refTextosPizarra[6].text = refTextosPizarra[6].text + valor2.ToString() + "  BOARD."; }
                    else { refTextosPizarra[6].text = refTextosPizarra[6].text + valor2.ToString() + " BOARDS."; }
                }
                break;
            case 7:
                if(idiomaCartel == 1)
                {
                    // A value of 999999 means no time is recorded and shows asterisks. Otherwise
                    // valor is in hundredths, so 1234 shows 12.34 and 505 shows 5.05 with the zero
                    // padded.
                    if (valor == 999999)
                    {
                        refTextosPizarra[7].text = "PALABRA MÁS RAPIDA : *** . ";
                    }
                    else
                    {
                        refTextosPizarra[7].text = "PALABRA MÁS RAPIDA : " + (valor / 100) + "." + (valor % 100).ToString("00") + " SEGUNDOS.";
                    }
                }
                else
                {
                    if (valor == 999999)
                    {
                        refTextosPizarra[7].text = "FASTEST WORD : *** .";
                    }
                    else
                    {
                        refTextosPizarra[7].text = "FASTEST WORD : " + (valor / 100) + "." + (valor % 100).ToString("00") + " SECONDS.";
                    }
                }
                break;
            // Index 8, index 9 and any unlisted index change nothing.
            case 8:
                break;
            case 9:
                break;
        }
    }
    /// <summary>
    /// Splits seconds into days, hours, minutes and seconds, each with at least two digits, so
    /// 93784 gives 01:02:03:04.
    /// </summary>
    private string convierteAHora(int valor)
    {
        return (valor / 86400).ToString("#00") + ":" + ((valor%86400)/3600).ToString("#00") + ":" +((valor%3600) / 60).ToString("#00") + ":" + (valor % 60).ToString("#00");
    }
    /// <summary>
    /// Groups thousands with dots and zero-pads every group after the first, so 1234567 gives
    /// 1.234.567 and 1005 gives 1.005. Values up to 999, and negative values, are printed plainly.
    /// </summary>
    private string conviertePuntuacion(int valor)
    {
        string puntuacion = "";

        if(valor > 999999999)
        {
            // Values above 999,999,999 get four groups, so 2000000001 gives 2.000.000.001.
            puntuacion = (valor/1000000000).ToString() + "." + ((valor%1000000000)/1000000).ToString("#000") + "." + ((valor%1000000)/1000).ToString("#000") + "." + (valor%1000).ToString("#000");
        }
        else if(valor > 999999)
        {
            puntuacion = (valor / 1000000).ToString() + "." + ((valor % 1000000) / 1000).ToString("#000") + "." + (valor % 1000).ToString("#000");
        }
        else if(valor > 999)
        {
            puntuacion = (valor / 1000).ToString() + "." + (valor % 1000).ToString("#000");
        }
        else
        {
            puntuacion = valor.ToString();
        }

        return puntuacion;
    }
}
