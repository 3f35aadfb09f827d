/*
 * Lights one letter light at a time and moves to the next every 0.3 seconds, wrapping to the first
 * after the last.
 */
using UnityEngine;

public class PerfectoControl : MonoBehaviour
{
    [SerializeField]
    private GameObject[] LucesLetras;

    private float segundero;
    private int valorLuz;


    // Start is called before the first frame update
    void Start()
    {
        segundero = 0.0f;
        valorLuz = 0;

        for (int i = 0; i < LucesLetras.Length; i++)
        {
            LucesLetras[i].SetActive(false);
        }

        LucesLetras[valorLuz].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;
        if (segundero > 0.3f)
        {
            segundero = 0.0f;
            LucesLetras[valorLuz].SetActive(false);
            // With five lights the index runs 0, 1, 2, 3, 4, 0. The array must not be empty, or
            // the index 0 used in Start fails.
            valorLuz = (valorLuz + 1) % LucesLetras.Length;
            LucesLetras[valorLuz].SetActive(true);
        }
    }
}
