/*
 * Shows a four-digit score with digit objects at index place*10+digit, with units at place 0.
 * ActualizarMarcador turns negatives into 0, wraps larger values modulo 10000 and leaves exactly
 * one object on per place.
 */
using UnityEngine;
using DG.Tweening;

public class ManejaCartelMonedas2Jug : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private GameObject[] objNumeros;
    [SerializeField] private int valorMarcador;
    [SerializeField] private string strvalorMarcador;
    // Start is called before the first frame update
    void Start()
    {
        valorMarcador= 0;
        estadoEle= 0;

        for (int i = 0; i < objNumeros.Length; i++)
        {
            if (i%10==0)
                objNumeros[i].SetActive(true);
            else
                objNumeros[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {

        }
    }
    public void ActualizarMarcador(int valor)
    {
        valorMarcador= valor;
        if (valorMarcador<0)
            valorMarcador= 0;
        if (valorMarcador>9999)
            valorMarcador%= 10000;
        // For example, 10234 wraps to 234 and formats as "0234". Character i fills place 3-i, so
        // the leading '0' lights index 30 and the final '4' lights index 4. Subtracting 48 turns
        // '0'–'9' into 0–9.
        strvalorMarcador= valorMarcador.ToString("0000");
        for (int i = 0; i < strvalorMarcador.Length; i++)
        {
            for (int k = 0; k < 10; k++)
            {
                if ((strvalorMarcador[i]-48)==k)
                    objNumeros[((3-i)*10)+k].SetActive(true);
                else
                    objNumeros[((3-i)*10)+k].SetActive(false);
            }
        }
    }
}
