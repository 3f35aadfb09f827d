/*
 * Blinks the gallows image between the current failure count and the next one, showing each for
 * tiempoIntermitente seconds. Other code supplies the count through actualiza_horcamenu.
 */
using UnityEngine;

public class PonHorcaMenu : MonoBehaviour
{
    [SerializeField]
    private GameObject[] ObjHorcas;
    [SerializeField]
    private float tiempoIntermitente;

    
    private float segundero;
    private int numfallosActual;
    // Start is called before the first frame update
    void Start()
    {
        
        segundero = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        segundero = segundero + Time.deltaTime; 
        // With tiempoIntermitente = 0.5, each 1-second cycle shows index numfallosActual for the
        // first 0.5 s and numfallosActual + 1 for the rest.
        if ((segundero % (tiempoIntermitente * 2.0f))< tiempoIntermitente)
        {
            cambia_horcamenu(numfallosActual);
        }
        else
        {
            cambia_horcamenu(numfallosActual + 1);
        }
    }


    public void actualiza_horcamenu(int numfallos)
    {
        numfallosActual = numfallos;
    }

    private void cambia_horcamenu(int cual) {
        for (int i = 0; i < ObjHorcas.Length; i++) {
            ObjHorcas[i].SetActive(false);
        }
        // An index at or past the array end leaves every image hidden, so the last count blinks
        // against nothing.
        if (cual < ObjHorcas.Length) {
            ObjHorcas[cual].SetActive(true);
        }
    }
}
