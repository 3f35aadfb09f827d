/*
 * Drains this Image's fill from full to empty once each time estadoEle is set to 1, then returns
 * to idle state 0; Update only changes the fill, never the position.
 */
using UnityEngine;
using UnityEngine.UI;

public class CAELetra : MonoBehaviour
{
    public int estadoEle;
    Image ImagenBoton;
    private Vector3 posicioninicial;
    private Vector3 PosFinal;
    [SerializeField]
    private float Incrementoinicial;
    [SerializeField]
    private float velocidadMov;
    [SerializeField]
    private float velocidadMov2;
    [SerializeField]
    private float VelSaltoArr;
    [SerializeField]
    private float IncPorcLetra;
    private float PorcentajeLetra;
    // Start is called before the first frame update
    void Start()
    {
        posicioninicial = this.transform.position;
   ImagenBoton = GetComponent<Image>();
        ImagenBoton.fillAmount = 0.0f;
        PorcentajeLetra = ImagenBoton.fillAmount; 
        // Another script must set estadoEle to 1 to start; state 0 leaves the image untouched.
        estadoEle=0;
    }
    // Update is called once per frame
    void Update()
    {
        switch(estadoEle)
        {
            case 1: //incremento inicialEstado 1
            ImagenBoton.fillAmount = 1.0f;
            PorcentajeLetra = ImagenBoton.fillAmount; 
            estadoEle = 2;
            break;

            case 2:
            if(PorcentajeLetra>0.0f)
            {
            // The fill runs on a 0 to 1 scale, so IncPorcLetra is a percentage per second: 50
            // gives 0.5 per second and empties the image in 2 seconds.
            PorcentajeLetra-= (IncPorcLetra/100.0f)*Time.deltaTime;
            ImagenBoton.fillAmount = PorcentajeLetra;
            }
            else
            {
            ImagenBoton.fillAmount = 0.0f;
            PorcentajeLetra = 0.0f;
            estadoEle=3;
            }          
            break;

            case 3:
            ImagenBoton.fillAmount = 0.0f;
            PorcentajeLetra = ImagenBoton.fillAmount;
            estadoEle=0;
            break;
        }
        
    }
}
