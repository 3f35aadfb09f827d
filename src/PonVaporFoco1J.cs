/*
 * Plays a timed effect between two objects: at a random moment object 0 appears and object 1 is
 * hidden, then object 1 flickers back before the resting look returns. One counter times the next
 * trigger and, taken modulo 10, drives the phases that follow.
 */
using UnityEngine;

public class PonVaporFoco1J : MonoBehaviour
{
    [SerializeField] GameObject[] VaporFoco;
    float segundero;
    float Hazefecto;
    bool esactivo;
    // Start is called before the first frame update
    void Start()
    {
        VaporFoco[1].SetActive(true);
        VaporFoco[0].SetActive(false);

        segundero = 0;
        Hazefecto = Random.Range(15f, 27f);

        esactivo = false;

    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;

        // Past 7 s in each 10-second window, the resting look returns and the effect ends. Since
        // the trigger interval is at least 15 s, the counter always passes through one such window
        // first.
        if ((segundero%10f) > 7)
        {
            VaporFoco[0].SetActive(false);
            VaporFoco[1].SetActive(true);

            esactivo = false;
            
        }
        else
        {
            if (esactivo)
            {
                if ((segundero % 10f) < 4)
                {
                    VaporFoco[1].SetActive(false);
                }
                else if (Random.Range(0f, 1f) < .7f)
                {
                    VaporFoco[1].SetActive(true);
                }
                else
                {
                    VaporFoco[1].SetActive(false);
                }


            }
        }

        




        if (segundero > Hazefecto)
        {
            VaporFoco[1].SetActive(false);
            VaporFoco[0].SetActive(true);
            segundero = 0;
            Hazefecto = Random.Range(15f, 36f);

            esactivo = true;
        }
    }
}
