/*
 * Drives a two-light signal from a running clock on a repeating 20-second schedule. Update adds
 * frame time to one counter and reduces it to a whole second within the cycle. It then walks
 * threshold checks in order, and each branch shows one light and hides the other.
 */
using UnityEngine;

public class PonLucesSemaforo1J : MonoBehaviour
{
    /// <summary>
    /// Needs at least two entries: index 0 and index 1 are the two lights being swapped.
    /// </summary>
    [SerializeField] GameObject[] lucesemaforo;
    float segundero;
    // Start is called before the first frame update
    void Start()
    {
        segundero = 0;
        lucesemaforo[1].SetActive(false);
        lucesemaforo[0].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;

        // Rounding makes this run from 0 to 20. For example, 25.3 s leaves 5.3, which rounds to 5.
        int SegundoInt = Mathf.RoundToInt(segundero % 20);

        if(SegundoInt < 2)
        {
            lucesemaforo[1].SetActive(false);
            lucesemaforo[0].SetActive(true);
            return;
        }

        if (SegundoInt < 4)
        {
            lucesemaforo[0].SetActive(false);
            lucesemaforo[1].SetActive(true);
            return;
        }

        // Seconds 4 to 9, and from 14 on, alternate every second: even shows light 0 and odd shows
        // light 1, so 5 picks light 1.
        if (SegundoInt < 10)
        {
            if(SegundoInt%2 == 0)
            {
                lucesemaforo[1].SetActive(false);
                lucesemaforo[0].SetActive(true);
                return;
            }
            else
            {
                lucesemaforo[0].SetActive(false);
                lucesemaforo[1].SetActive(true);
                return;
            }   
        }

        if (SegundoInt < 12)
        {
            lucesemaforo[1].SetActive(false);
            lucesemaforo[0].SetActive(true);
            return;
        }

        if (SegundoInt < 14)
        {
            lucesemaforo[0].SetActive(false);
            lucesemaforo[1].SetActive(true);
            return;
        }

        if (SegundoInt % 2 == 0)
        {
            lucesemaforo[1].SetActive(false);
            lucesemaforo[0].SetActive(true);
            
        }
        else
        {
            lucesemaforo[0].SetActive(false);
            lucesemaforo[1].SetActive(true);
            
        }



    }
}
