/*
 * Cycles through Fotosopc1jugDeco, keeping one entry visible at a time and advancing every 1.2
 * seconds. cambiatipoDeco leaves only the chosen entry of TiposDecoImg active.
 */
using UnityEngine;

public class ManejaFotoOpc1JugDeco : MonoBehaviour
{
    [SerializeField] GameObject[] Fotosopc1jugDeco;
    [SerializeField] GameObject[] TiposDecoImg;
    float segundero;
    int numfoto;

    // Start is called before the first frame update
    void Start()
    {
        segundero = 0.0f;
        numfoto = 0;
        for (int nn = 0; nn < Fotosopc1jugDeco.Length; nn++)
        {
            Fotosopc1jugDeco[nn].SetActive(false);
        }
        Fotosopc1jugDeco[numfoto].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;
        if (segundero > 1.2f)
        {
            Fotosopc1jugDeco[numfoto].SetActive(false);
            segundero = 0.0f;
            // Wraps back to 0 after the last entry, so the cycle never stops while the component
            // is enabled.
            numfoto = (numfoto + 1) % Fotosopc1jugDeco.Length;
            Fotosopc1jugDeco[numfoto].SetActive(true);
        }
    }

    /// <summary>
    /// Hides all entries before showing the chosen one, so an out-of-range cual leaves none visible
    /// and throws.
    /// </summary>
    public void cambiatipoDeco(int cual)
    {
        for (int nn = 0; nn < TiposDecoImg.Length; nn++)
        {
            TiposDecoImg[nn].SetActive(false);
        }

        TiposDecoImg[cual].SetActive(true);
    }
}
