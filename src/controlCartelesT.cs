/*
 * Alternates two pairs of signs: Update rounds the accumulated time and swaps pairs at each
 * multiple of tiempocambio, with a latch so each multiple swaps only once.
 */
using UnityEngine;

public class controlCartelesT : MonoBehaviour
{
    [SerializeField]
    private GameObject[] Carteles; 

    private float segundero;
    [SerializeField]
    private int tiempocambio;
    /// <summary>
    /// Cleared after a swap so the remaining frames of the same rounded second skip it.
    /// </summary>
    private bool nocambio=true;
    private bool cual=true;
    // Start is called before the first frame update
    void Start()
    {
        nocambio = true;
        segundero = 0;
        Carteles[0].SetActive(true);
        Carteles[1].SetActive(true);
        Carteles[2].SetActive(false);
        Carteles[3].SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;
        // With tiempocambio 5, rounded 0 keeps pair 0-1, rounded 5 shows 2-3, and rounded 10
        // returns to 0-1.
        if (Mathf.RoundToInt(segundero)%tiempocambio==0 && nocambio) {

            if (cual) {
                Carteles[0].SetActive(true);
                Carteles[1].SetActive(true);
                Carteles[2].SetActive(false);
                Carteles[3].SetActive(false);
                cual = false;
            } else {
                Carteles[0].SetActive(false);
                Carteles[1].SetActive(false);
                Carteles[2].SetActive(true);
                Carteles[3].SetActive(true);
                cual = true;
            }
            nocambio = false;
        }

        // Re-arms the latch one rounded second after each swap.
        if (Mathf.RoundToInt(segundero) % tiempocambio ==1)
        {
            nocambio = true;
        }
        
    }
}
