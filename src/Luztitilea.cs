using UnityEngine;

/// <summary>
/// Moves a light a small random distance from where it started, at random intervals, to make it
/// flicker.
/// </summary>
public class Luztitilea : MonoBehaviour
{
    private float segundero;
    private float tiempocambio;

    private Vector3 posicioninicial;

    // Use this for initialization
    void Start()
    {
        posicioninicial = transform.position;
        segundero = 0;
        // The first jump comes sooner, within 0.1 to 0.2 seconds. After that, jumps come every 0.5
        // to 0.89 seconds.
        tiempocambio = Random.Range(0.1f, 0.2f);

    }

    // Update is called once per frame
    void Update()
    {
        //  en base a un random vamos moviendo la luz de posicion...
        segundero += Time.deltaTime;

        if (segundero > tiempocambio)
        {
            segundero = 0f;
            tiempocambio = Random.Range(0.5f, 0.89f);

            // The offset is always measured from the starting position, so the light never drifts
            // away. Z goes further one way, from -0.51 to 0.05.
            transform.position = posicioninicial + new Vector3(Random.Range(-0.05f, 0.05f), Random.Range(0f, 0.02f), Random.Range(-0.51f, 0.05f));
        }
    }
}
