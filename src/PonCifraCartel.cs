/*
 * Shows the digit object that matches a value from 0 to 9 and hides all the others. Values outside
 * that range leave the display unchanged.
 */
using UnityEngine;

public class PonCifraCartel : MonoBehaviour
{
    [SerializeField]
    private GameObject[] numsCifra;

    public void PonCifraC(int valor)
    {
        if (valor >= 0 && valor < 10)
        {
            for (int i = 0; i < numsCifra.Length; i++)
            {
                if (valor == i)
                {
                    numsCifra[valor].SetActive(true);
                }
                else
                {
                    numsCifra[i].SetActive(false);
                }

            }
        }
    }
}
