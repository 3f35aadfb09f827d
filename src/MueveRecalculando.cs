/*
 * Cycles through images one at a time. State 1 starts a wait of varTiempoCambio seconds, state 3
 * swaps to the next image and returns to 1, so it loops until another script sets state 0.
 */
using UnityEngine;

public class MueveRecalculando : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private GameObject[] objImagenes;
    private float segundero;
    [SerializeField] private float varTiempoCambio;
    private int contadorImagen;

    void Start()
    {
        segundero = 0f;
        estadoEle = 0;
        contadorImagen = 0;
        objImagenes[contadorImagen].SetActive(true);
        // Only the first image starts visible.
        for(int i = 1; i < objImagenes.Length; i++)
        {
            objImagenes[i].SetActive(false);
        }
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                break;
            case 1:
                segundero = 0f;
                estadoEle = 2;//Mira tiempo nuevo cambio
                break;
            case 2:
                segundero += Time.deltaTime;
                if(segundero > varTiempoCambio)
                {
                    estadoEle = 3;
                }
                break;
            case 3:
                objImagenes[contadorImagen].SetActive(false);
                // Wraps modulo 4, so only the first four images are ever shown and the array needs
                // at least four. For example, from index 3 it goes to 0.
                contadorImagen = (contadorImagen + 1) % 4;
                objImagenes[contadorImagen].SetActive(true);
                estadoEle = 1;
                break;
            default:
                break;
        }
    }
}
