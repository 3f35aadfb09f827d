/*
 * Shows the entries of Fotosopc1jug one at a time, switching to the next every 1.2 seconds and
 * wrapping around. cambiatipohorca shows only the chosen entry of TiposHorcadImg.
 */
using UnityEngine;

public class ManejaFotoOpc1Jug : MonoBehaviour
{
    [SerializeField] GameObject[] Fotosopc1jug;
    [SerializeField] GameObject[] TiposHorcadImg;
    float segundero;
    int numfoto;

    // Start is called before the first frame update
    void Start()
    {
        segundero = 0.0f;
        numfoto = 0;
        for(int nn=0; nn< Fotosopc1jug.Length; nn++)
        {
            Fotosopc1jug[nn].SetActive(false);
        }
        Fotosopc1jug[numfoto].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;
        if (segundero > 1.2f)
        {
            Fotosopc1jug[numfoto].SetActive(false);
            segundero = 0.0f;
            // The modulo wraps the index. With 3 entries it runs 0, 1, 2, 0.
            numfoto = (numfoto + 1) % Fotosopc1jug.Length;
            Fotosopc1jug[numfoto].SetActive(true);
        }
    }

    /// <summary>
    /// cual must be a valid index, or the call throws after every entry has already been hidden.
    /// </summary>
    public void cambiatipohorca(int cual)
    {
        for(int nn=0; nn< TiposHorcadImg.Length; nn++)
        {
            TiposHorcadImg[nn].SetActive(false);
        }

        TiposHorcadImg[cual].SetActive(true);
    }
}
