/*
 * Drives a sign that drops into view, shows a six-digit word timer and rises back out. Other code
 * starts each move by setting EstadoEle to MueveAbajo or MueveArriba. The switch then starts one
 * DOTween move and counts TiempoDesplCartel seconds in segundero before it settles in Abajo or
 * Inicial. While in Abajo it reads segunderoTiempoxPalabra from ControlJuego every frame, and it
 * redraws the digits only when that value changes.
 */
using UnityEngine;

using DG.Tweening;
public class MueveCTiempoPalabra : MonoBehaviour
{
    //============================
    public int EstadoEle;

    [SerializeField] private GameObject objControlJuego;

    //=========================
    enum enumEstadoEle {Inicial,MueveAbajo, EsperaBaje, Abajo , MueveArriba,EsperaSuba }
    //=======================

    [SerializeField] private GameObject[] objCifras;
    //==============================
    private Vector3 PosicionIni;
    private Vector3 PosFin;

    [SerializeField] private float TiempoDesplCartel;

    private float segundero;

    [SerializeField] private float valorMarcador; private float ultimovalorMarcador;

    private int valorC;
    private string valorSMarca;
    //============================

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle =(int)enumEstadoEle.Inicial;
        PosicionIni= transform.position;
        // The hidden position keeps x and z but sits at a height of 90. The scene position stored
        // just above is where the sign drops to.
        PosFin= new Vector3(transform.position.x,90,transform.position.z);
        transform.position=PosFin;
        segundero=0;

        valorMarcador=0;

        ActualizaTiempoPalabra( valorMarcador);
        ultimovalorMarcador=valorMarcador;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
       {
          case (int)enumEstadoEle.MueveAbajo:
            transform.DOMove(PosicionIni, TiempoDesplCartel);
            EstadoEle=(int)enumEstadoEle.EsperaBaje;
            segundero=0;
            // The digits are redrawn as the drop starts, so the sign arrives showing the last
            // value it stored.
            ActualizaTiempoPalabra( valorMarcador);
          break;

        case (int)enumEstadoEle.EsperaBaje://espera a acabar el movimiento del cartel
            segundero+=Time.deltaTime;
            if(segundero>TiempoDesplCartel){
            EstadoEle=(int)enumEstadoEle.Abajo;  }
              break;


        case (int)enumEstadoEle.Abajo://durante el tiempo de palabra actualizamos el tiempo
          valorMarcador= objControlJuego.GetComponent<ControlJuego>().segunderoTiempoxPalabra;
          if(ultimovalorMarcador!= valorMarcador)
            {
              ultimovalorMarcador=valorMarcador;
              ActualizaTiempoPalabra( valorMarcador);
            }
            break;

        case (int)enumEstadoEle.MueveArriba:
            transform.DOMove(PosFin, TiempoDesplCartel);
            EstadoEle=(int)enumEstadoEle.EsperaSuba; segundero=0;
            break;

        case  (int)enumEstadoEle.EsperaSuba:
            segundero+=Time.deltaTime;
            if(segundero>TiempoDesplCartel){EstadoEle=(int)enumEstadoEle.Inicial;}
            break;
      }
    }
    //============================
    public void ActualizaTiempoPalabra(float valorMarca)
    {
        // The value is scaled to hundredths and zero-padded to six characters, so 12.5 becomes
        // 1250 and then "001250". Only values from 0 up to just under 10000 give exactly six digit
        // characters.
        valorC = (int)(valorMarca*100.0f);
        valorSMarca = valorC.ToString("000000");
        for(int cifraV= 0; cifraV<6; cifraV++)
         {
          // The digits are filled from the right, so objCifras[0] gets the last character.
          // Subtracting 48 turns the character code of an ASCII digit into a number from 0 to 9.
          objCifras[cifraV].GetComponent<PonCifraCartel>().PonCifraC(  (valorSMarca[5- cifraV] - 48) );
         }
    }


    //============================
}
