/*
 * Plays the ParticleSystem on the same object for TiempoVida seconds when EstadoEle is set to 1,
 * then stops it and returns to idle.
 */
using UnityEngine;

public class ManejaHumoLetra : MonoBehaviour
{
    public int EstadoEle;
    private ParticleSystem ParticulaHumo;
    [SerializeField] float TiempoVida;
    float segundero;

    // Start is called before the first frame update
    void Start()
    {
        ParticulaHumo = GetComponent<ParticleSystem>();
        segundero = 0.0f;
        ParticulaHumo.Stop();
        EstadoEle = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                break;
            case 1:
                // Play is called once here. Setting EstadoEle to 1 again while running restarts
                // the timer from zero.
                ParticulaHumo.Play();
                segundero = 0.0f;
                EstadoEle = 2;
                break;
            case 2:
                segundero += Time.deltaTime;
                // The check happens once per frame, so the effect stops on the first frame after
                // TiempoVida has passed.
                if(segundero> TiempoVida)
                {
                    ParticulaHumo.Stop();
                    EstadoEle = 0;
                }
                break;
        }
    }
}
