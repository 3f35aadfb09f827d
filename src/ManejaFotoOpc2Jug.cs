/*
 * Shows one entry of Fotosopcjug at a time, advancing every 1.2 seconds and wrapping after the
 * last. cambiatipohorca keeps only the selected entry of TiposHorcadImg active.
 */
using UnityEngine;

public class ManejaFotoOpc2Jug : MonoBehaviour
{
    [SerializeField] int NumJug;
    [SerializeField] GameObject[] Fotosopcjug;
    [SerializeField] GameObject[] TiposHorcadImg;
    float segundero;
    int numfoto;

    // Start is called before the first frame update
    void Start()
    {
        segundero = 0.0f;
        numfoto = 0;
        for (int nn = 0; nn < Fotosopcjug.Length; nn++)
        {
            Fotosopcjug[nn].SetActive(false);
        }
        // Fotosopcjug must have at least one entry. Otherwise this line throws, and the modulo in
        // Update would divide by zero.
        Fotosopcjug[numfoto].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;
        if (segundero > 1.2f)
        {
            Fotosopcjug[numfoto].SetActive(false);
            segundero = 0.0f;
            numfoto = (numfoto + 1) % Fotosopcjug.Length;
            Fotosopcjug[numfoto].SetActive(true);
        }
    }

    /// <summary>
    /// Every entry is hidden first, and then index cual is shown.
    /// </summary>
    public void cambiatipohorca(int cual)
    {
        for (int nn = 0; nn < TiposHorcadImg.Length; nn++)
        {
            TiposHorcadImg[nn].SetActive(false);
        }

        TiposHorcadImg[cual].SetActive(true);
    }
}
