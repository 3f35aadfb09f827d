/*
 * Drives a letter keyboard in which index i links a button in BotonesLetras, a companion in
 * BotonesLetras2 and a label in LetrasSueltas. Resetting shows every button with a grey label.
 * Processing a letter hides its button, sets the companion's CAELetra state to 1 and colours the
 * label by the outcome.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UIElements;

public class ManejaBotonesLetras : MonoBehaviour
{
    [SerializeField] private GameObject[] BotonesLetras;
    [SerializeField] private GameObject[] BotonesLetras2;
    [SerializeField] private TextMeshProUGUI[] LetrasSueltas;

    [SerializeField] private int TipoMarcador;
    // Start is called before the first frame update
    void Start()
    {
        // LetrasSueltas must be at least as long as BotonesLetras, because both are indexed by the
        // same i.
        for (int i = 0; i < BotonesLetras.Length; i++)
        {
            BotonesLetras[i].SetActive(true);
            LetrasSueltas[i].color = Color.gray;
        }
    }

    public void reiniciaBotonesLetras(){
        for (int i = 0; i < BotonesLetras.Length; i++)
        {
            BotonesLetras[i].SetActive(true);
            LetrasSueltas[i].color = Color.gray;
        }
    }
    public void reiniciaBotonesVocales(){
        // Only hides the fixed indexes 0, 4, 8, 14 and 20 and leaves every other button and colour
        // as it is. Call reiniciaBotonesLetras first for a full reset.
        BotonesLetras[0].SetActive(false);
        BotonesLetras[4].SetActive(false);
        BotonesLetras[8].SetActive(false);
        BotonesLetras[14].SetActive(false);
        BotonesLetras[20].SetActive(false);
    }
    public void procesabotonletra(int cualbletra, bool SiAcerto)
    {
        BotonesLetras[cualbletra].SetActive(false);
        BotonesLetras2[cualbletra].GetComponent<CAELetra>().estadoEle= 1;
        if (SiAcerto)
            LetrasSueltas[cualbletra].color = Color.cyan;
        else
            LetrasSueltas[cualbletra].color = Color.blue;
    }
    public void procesabotonletra2J(int cualbletra, int tipoAct)
    {
        BotonesLetras[cualbletra].SetActive(false);
        BotonesLetras2[cualbletra].GetComponent<CAELetra>().estadoEle= 1;
        // With tipoAct 0 or any value outside 1–4, the button is still hidden and the companion
        // triggered, but the label colour is unchanged.
        switch (tipoAct)
        {
            case 0:
            break;
            case 1:
                LetrasSueltas[cualbletra].color = Color.cyan;
            break;
            case 2:
                LetrasSueltas[cualbletra].color = Color.magenta;
            break;
            case 3:
                LetrasSueltas[cualbletra].color = Color.blue;
            break;
            case 4:
                LetrasSueltas[cualbletra].color = Color.red;
            break;
        }
    }
}
