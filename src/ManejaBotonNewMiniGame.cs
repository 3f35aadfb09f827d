/*
 * Switches a button between visual variants. Odd estadoEle values are requests that Update applies
 * once: it hides elements, shows a chosen subset and writes texts. It then moves to the following
 * even value and idles there until an outside caller sets another odd value. Language and word are
 * stored by CambiaIdioma and PonPalabra, and they appear only when a later request is applied.
 */
using UnityEngine;
using TMPro;

public class ManejaBotonNewMiniGame : MonoBehaviour
{
    public int estadoEle;
    //0-inicio de reseteo 1, 2-boton pulsa uno, 3, 4-pulsa otro, 5, 6-pulsa boton palabra, 7, 8-pulsa otro boton -posicion boton,9, 10-pulsa uno, 11, 12- pulsa otro
    public int numBoton;
    /// <summary>
    /// Indexes up to 8 are used, so at least nine elements must be assigned. textosBoton needs at
    /// least two.
    /// </summary>
    [SerializeField] private GameObject[] elementosBoton;
    [SerializeField] private TextMeshProUGUI[] textosBoton;
    [SerializeField] private int tipoIdioma; //0.esp, 1.ing
    [SerializeField] private string palabraBoton;
    private TextMeshProUGUI TextoPalabra;
    //elementosBoton[0] -botonvacio elementosBoton[1] - botonletra
    // Start is called before the first frame update
    void Start()
    {
        // Start overrides the inspector value, so a CambiaIdioma call made before Start is lost.
        tipoIdioma = 0;
        elementosBoton[0].SetActive(true);
        for (int i = 1; i < elementosBoton.Length; i++)
        {
            elementosBoton[i].SetActive(false);
        }
        estadoEle = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            // Requests 1 and 3 show the same single element 0 and differ only in the prompt text.
            // Request 1 rests at 2, request 3 at 4.
            case 1:
                elementosBoton[0].SetActive(true);
                for (int i = 1; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                if (tipoIdioma == 0)
                    textosBoton[0].text= "PULSA\nUNO";
                else
                    textosBoton[0].text= "PRESS\nONE";
                estadoEle= 2;
            break;
            case 3:
                elementosBoton[0].SetActive(true);
                for (int i = 1; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                if (tipoIdioma == 0)
                    textosBoton[0].text= "PULSA\nOTRO";
                else
                    textosBoton[0].text= "PRESS\nOTHER";
                estadoEle= 4;
            break;
            case 5:
                // From here on every request first hides all elements. Only the listed ones end up
                // visible, whatever the previous variant was.
                for (int i = 0; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                // Requests 5, 9, 15 and 17 each pair one variant (1, 2, 5 or 8) with element 4 and
                // write the stored word into textosBoton[1].
                elementosBoton[1].SetActive(true);
                elementosBoton[4].SetActive(true);
                textosBoton[1].text= palabraBoton;
                estadoEle= 6;
            break;
            case 7:
                for (int i = 0; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                elementosBoton[5].SetActive(true);
                elementosBoton[6].SetActive(true);
                estadoEle= 8;
            break;
            case 9:
                for (int i = 0; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                elementosBoton[2].SetActive(true);
                elementosBoton[4].SetActive(true);
                textosBoton[1].text= palabraBoton;
                estadoEle= 10;
            break;
            case 11:
                for (int i = 0; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                elementosBoton[3].SetActive(true);
                estadoEle= 12;
            break;
            case 13:
                for (int i = 0; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                // Request 13 shows element 7 alone and writes no text, so any earlier text stays
                // in place.
                elementosBoton[7].SetActive(true);
                estadoEle= 14;
            break;
            case 15:
                for (int i = 0; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                elementosBoton[5].SetActive(true);
                elementosBoton[4].SetActive(true);
                textosBoton[1].text= palabraBoton;
                estadoEle= 16;
            break;
            case 17:
                for (int i = 0; i < elementosBoton.Length; i++)
                {
                    elementosBoton[i].SetActive(false);
                }
                elementosBoton[8].SetActive(true);
                elementosBoton[4].SetActive(true);
                textosBoton[1].text= palabraBoton;
                // Request 17 rests at 10, the same value as request 9, so a caller polling the
                // state cannot tell them apart.
                estadoEle= 10;
                break;
        }
    }
    /// <summary>
    /// 0 selects the Spanish prompts and any other value the English ones. The change shows only
    /// when request 1 or 3 is next applied.
    /// </summary>
    public void CambiaIdioma(int valor)
    {
        tipoIdioma= valor;
    }
    /// <summary>
    /// The text already shown is not refreshed. The new word appears only with the next request 5,
    /// 9, 15 or 17.
    /// </summary>
    public void PonPalabra(string palabra)
    {
        palabraBoton= palabra;
    }
}
