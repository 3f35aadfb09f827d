using UnityEngine;

/// <summary>
/// Shows only element 4 for a random 13 to 27 seconds, then plays a 3-second effect. Lucesychispas
/// needs at least five entries.
/// </summary>
public class PonMagiaFarola1J : MonoBehaviour
{
    [SerializeField] GameObject[] Lucesychispas;
    float segundero;

    float Hazefecto;
    bool siefecto;
    // Start is called before the first frame update
    void Start()
    {
        Lucesychispas[4].SetActive(true);//es la base
        Lucesychispas[0].SetActive(false);//esta la luz siendo creada
        Lucesychispas[1].SetActive(false);//esta la luz llena
        Lucesychispas[2].SetActive(false);//esta la luz disminuyendo
        Lucesychispas[3].SetActive(false);//esta la magia creadose

        segundero = 0;

        Hazefecto = Random.Range(13f, 27f);
        siefecto = false;

    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;

        // This check runs before the effect check, so the reset frame leaves only the base on and
        // starts a new wait from zero.
        if(segundero > Hazefecto + 3)
        {
            Lucesychispas[4].SetActive(true);//es la base
            Lucesychispas[0].SetActive(false);//esta la luz siendo creada
            Lucesychispas[1].SetActive(false);//esta la luz llena
            Lucesychispas[2].SetActive(false);//esta la luz disminuyendo
            Lucesychispas[3].SetActive(false);//esta la magia creadose

            Hazefecto = Random.Range(13f, 27f);
            segundero = 0;
            siefecto = false;
        }

        if(segundero > Hazefecto)
        {
            siefecto = true;
        }

        // Every effect frame first switches elements 0 to 2 off, so only one of them stays on
        // beside element 3.
        if (siefecto)
        {
            Lucesychispas[3].SetActive(true);
            Lucesychispas[4].SetActive(false);//es la base
            Lucesychispas[0].SetActive(false);//esta la luz siendo creada
            Lucesychispas[1].SetActive(false);//esta la luz llena
            Lucesychispas[2].SetActive(false);//esta la luz disminuyendo

            // Elapsed effect time picks the element: under 1 s element 0, 1 to 2 s element 2, over
            // 2 s element 1. For example, Hazefecto 20 and segundero 21.5 show element 2.
            if (segundero - Hazefecto < 1)
            {
                Lucesychispas[0].SetActive(true);//esta la luz siendo creada
                return;
            }
            
            if( (segundero - Hazefecto) > 2)
            {
                Lucesychispas[1].SetActive(true);//esta la luz llena
                return;
            }

            Lucesychispas[2].SetActive(true);//esta la luz disminuyendo

             
        }
    }
}
