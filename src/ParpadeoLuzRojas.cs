/*
 * Every second, each light in LucesI is switched on or off at random, and all of them start
 * switched on.
 */
using UnityEngine;

public class ParpadeoLuzRojas : MonoBehaviour
{
    [SerializeField]
    private GameObject[] LucesI;
    private float segundero;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < LucesI.Length; i++)
        {
            LucesI[i].SetActive(true);
        }
        segundero = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;

        if (segundero > 1.0f)
        {
            for (int i = 0; i < LucesI.Length; i++)
            {
                segundero = 0.0f;

                // Random.Range(0, 10) gives 0 to 9, and values 5 to 9 light the lamp, so each lamp
                // has a 50% chance.
                if (Random.Range(0, 10) > 4)
                {
                    LucesI[i].SetActive(true);
                }
                else
                {
                    LucesI[i].SetActive(false);
                }
            }

        }

    }
}
