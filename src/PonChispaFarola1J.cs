/*
 * Swaps between two objects at random intervals. Object 1 is normally shown, and after 13 to 17
 * seconds, and then every 15 to 36 seconds, object 0 replaces it.
 */
using UnityEngine;

public class PonChispaFarola1J : MonoBehaviour
{
    [SerializeField]
    private GameObject[] objLuzYChispas;

    private float segundero;

    private float Hazefecto;
    // Start is called before the first frame update
    void Start()
    {
        objLuzYChispas[0].SetActive(false);
        objLuzYChispas[1].SetActive(true);
        segundero = 0.0f;
        Hazefecto = Random.Range(13.0f, 17.0f);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;

        // Because the timer resets at each swap, segundero % 7 passes 0.9 about 0.9 s later, which
        // brings back object 1.
        if((segundero%7.0f)>0.9f){
            objLuzYChispas[0].SetActive(false);
            objLuzYChispas[1].SetActive(true);
        }
                


        if (segundero > Hazefecto)
        {
            objLuzYChispas[1].SetActive(false);
            objLuzYChispas[0].SetActive(true);
            segundero = 0.0f;
            Hazefecto = Random.Range(15.0f, 36.0f); 
        }


    }
}
