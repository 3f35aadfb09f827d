/*
 * Shows screen image 2 and, after a random wait, swaps to a random alternative for a short random
 * time before going back to image 2. The alternative is either images 0 and 3 together or image 1
 * alone. The array needs at least four entries.
 */
using UnityEngine;

public class PomImagenesTV1J : MonoBehaviour
{
    [SerializeField]
    private GameObject[] videospantalla;
    private float segundero;
    private float tiemponieve;

    private float Hazefecto;
    // Start is called before the first frame update
    void Start()
    {
        Hazefecto=Random.Range(7.0f, 13.0f);
        segundero = 0.0f;
        videospantalla[0].SetActive(false);
        videospantalla[1].SetActive(false);
        videospantalla[2].SetActive(true);
        videospantalla[3].SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;

        // tiemponieve is 0 until the first swap, so image 2 is set active again every frame. After
        // a swap it is 2 to 6 seconds, which is how long the alternative stays up.
        if (segundero > tiemponieve)
        {
            videospantalla[0].SetActive(false);
            videospantalla[1].SetActive(false);
            videospantalla[2].SetActive(true);
            videospantalla[3].SetActive(false);
        }
        if (segundero > Hazefecto)
        {
            videospantalla[2].SetActive(false);

            // Integer Random.Range(0, 2) returns 0 or 1, so each alternative has an even chance.
            if (Random.Range(0, 2) < 1)
            {
                videospantalla[0].SetActive(true);
                videospantalla[3].SetActive(true);
            }
            else
            {
                videospantalla[1].SetActive(true);
            }


            segundero = 0.0f;
            // Later swaps come 14 to 36 seconds apart, counted from this reset.
            Hazefecto = Random.Range(14.0f, 36.0f);

            tiemponieve = Random.Range(2.0f, 6.0f);
        }
            
    }


}
