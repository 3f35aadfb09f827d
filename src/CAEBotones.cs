/*
 * Runs a one-shot wipe on this Image when estadoEle is set to 1: it hides BotonOrigen, shows the
 * image full, drains its fill over time, then shows BotonOrigen again and returns to idle state 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CAEBotones : MonoBehaviour
{
    public int estadoEle;
    Image ImagenBoton;

    [SerializeField]
    GameObject BotonOrigen;
    [SerializeField]
    private float IncPorcLetra;
    private float PorcentajeLetra;
    // Start is called before the first frame update
    void Start()
    {
        ImagenBoton = GetComponent<Image>();
        ImagenBoton.fillAmount = 0.0f;
        PorcentajeLetra = ImagenBoton.fillAmount; 
        estadoEle=0;
    }

    // Update is called once per frame
    void Update()
    {
        switch(estadoEle)
        {
            case 1:
            // Fill is tracked on a 0 to 1000 scale and divided by 1000 to get fillAmount.
            PorcentajeLetra = 1000.0f;
            ImagenBoton.fillAmount = PorcentajeLetra/1000.0f;
            BotonOrigen.SetActive(false);
            estadoEle=2;
            break;

            case 2:
            if(PorcentajeLetra>0.0f)
            {
            // With IncPorcLetra at 500 the fill drops 500 per second, so a full image empties in 2
            // seconds.
            PorcentajeLetra-= IncPorcLetra*Time.deltaTime;
            ImagenBoton.fillAmount = PorcentajeLetra/1000.0f;
            }
            else
            {
            PorcentajeLetra=0.0f;
            ImagenBoton.fillAmount = PorcentajeLetra;
            estadoEle=3;
            }          
            break;

            case 3:
            PorcentajeLetra = 0.0f;
            ImagenBoton.fillAmount = PorcentajeLetra;
            BotonOrigen.SetActive(true);
            estadoEle=0;
       
            break;
        }
        
        
    }
}
