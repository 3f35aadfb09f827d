/*
 * Blinks one of two alert circles on request. Other code sets estadoEle to 1 to blink the first
 * circle for 3 seconds, or to 4 to blink the second for 2.5 seconds. In each case the machine
 * turns the circle off and returns to 0 on its own. CirculosAlerta needs at least two entries.
 */
using UnityEngine;

public class PonAlertMiniGame : MonoBehaviour
{
    public int estadoEle;//0 off, 1 encender, 2 parpadea, 3 off,4 encender 2da zona, 5 parpadea 2da zona, 6 apaga todo

    [SerializeField]
    private GameObject[] CirculosAlerta;
    private float segundero;
    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        segundero = 0.0f;
        CirculosAlerta[0].SetActive(false);
        CirculosAlerta[1].SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 1:
                // Restarting the timer on entry makes the blink window count from this frame, not
                // from an earlier request.
                segundero = 0.0f;
                estadoEle = 2;
                break;
            case 2:
                segundero += Time.deltaTime;
                if (segundero < 3.0f)
                {
                    // Within each 0.5-second cycle the circle is on for the first 0.35 s and off
                    // for 0.15 s. For example, at 1.2 s, 1.2 % 0.5 = 0.2, which is below 0.35, so
                    // the circle is on.
                    if (((segundero % 0.5f) < 0.35f)) {
                        CirculosAlerta[0].SetActive(true);
                    }
                    else{
                        CirculosAlerta[0].SetActive(false);
                    }
                }
                else
                {
                    // State 3 turns the circle off, because the last blink frame may have left it
                    // on.
                    estadoEle = 3;
                }
                break;


            case 3:
                CirculosAlerta[0].SetActive(false);
                estadoEle = 0;
                break;

            case 4:
                segundero = 0.0f;
                estadoEle = 5;
                break;
            case 5:
                segundero += Time.deltaTime;
                if (segundero < 2.5f)
                {
                    if (((segundero % 0.5f) < 0.35f))
                    {
                        CirculosAlerta[1].SetActive(true);
                    }
                    else
                    {
                        CirculosAlerta[1].SetActive(false);
                    }
                }
                else
                {
                    estadoEle = 6;
                }
                break;


            case 6:
                CirculosAlerta[1].SetActive(false);
                estadoEle = 0;
                break;
        }
    }
}
