/*
 * Switches lights in LucesGeneral on and off by index. Indices 0 to 12 are matched to the length
 * of ControlJuego.PalabraOcultaG, and indices 13 to 17 form fixed combinations. Outside code
 * writes a state number. Most states apply their combination once and reset to -1. State 0 lights
 * the word's slots and then applies state 25 on the next frame.
 */
using UnityEngine;

public class ManejaLuces : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] GameObject OcontroJuego;
    string PalabraOcultaGL;
    [SerializeField] GameObject[] LucesGeneral;

    // Start is called before the first frame update
    void Start()
    {
        // -1 matches no case, so it falls to default and does nothing. LucesGeneral needs at least
        // 18 entries because index 17 is used.
        EstadoEle = -1;
        LucesGeneral[16].SetActive(false);
        LucesGeneral[15].SetActive(false);
        LucesGeneral[13].SetActive(false);
        LucesGeneral[14].SetActive(true);
        LucesGeneral[17].SetActive(true);
        PalabraOcultaGL = "";
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                PalabraOcultaGL = OcontroJuego.GetComponent<ControlJuego>().PalabraOcultaG;
                // Lights the first 13 entries up to the word length. A word of 13 or more
                // characters lights all of them, and an empty word lights none.
                for (int nn = 0; nn < 13; nn++)
                {
                    if (nn < PalabraOcultaGL.Length)
                    {
                        LucesGeneral[nn].SetActive(true);
                    }
                    else
                    {
                        LucesGeneral[nn].SetActive(false);
                    }
                }
                EstadoEle = 25;
                break;
            case 24:
                LucesGeneral[13].SetActive(false);
                LucesGeneral[15].SetActive(false);
                LucesGeneral[17].SetActive(true);
                EstadoEle = -1;
                break;
            case 25:
                LucesGeneral[17].SetActive(false);
                LucesGeneral[13].SetActive(true);
                EstadoEle = -1;
                break;
            case 26:
                LucesGeneral[14].SetActive(false);
                LucesGeneral[13].SetActive(false);
                LucesGeneral[17].SetActive(false);
                LucesGeneral[15].SetActive(true);
                EstadoEle = -1;
                break;
            // This state does not reset EstadoEle, so the same four calls repeat every frame until
            // other code writes a new value.
            case 27:
                LucesGeneral[15].SetActive(false);
                LucesGeneral[13].SetActive(false);
                LucesGeneral[14].SetActive(true);
                LucesGeneral[17].SetActive(true);
                break;
            case 28:
                break;
            case 29:
                break;
            case 30:
                LucesGeneral[17].SetActive(false);
                EstadoEle = -1;
                break;
            case 31:
                LucesGeneral[16].SetActive(false);
                LucesGeneral[17].SetActive(true);
                EstadoEle = -1;
                break;
            case 32:
                LucesGeneral[16].SetActive(true);
                EstadoEle = -1;
                break;
            // Covers -1 and every unlisted value, including 28 and 29, which also do nothing.
            default:
                break;
        }
    }
}
