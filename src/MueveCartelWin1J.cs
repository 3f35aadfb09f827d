/*
 * Shows a one-player win sign. It waits at height 60, drops to its scene position when EstadoEle
 * is set to 2, and rises again when set to 4. States 1, 3 and 0 otherwise act as resting points.
 * Before dropping, it hides LETRA_o_perfecto when ControlJuego.IncIdioma is 1 and shows it for any
 * other value.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCartelWin1J : MonoBehaviour
{
    //============================
          public int EstadoEle;

          [SerializeField]
          private GameObject OControlJuego;

          [SerializeField]
          private GameObject Confetti;

          private Vector3 PosicionInicial;
          private Vector3 PosicionFinalApar;

          [SerializeField] private float TiempoDesplCartel;

          [SerializeField]
          private GameObject LETRA_o_perfecto;

    //============
        private float segundero;

    //============================

    //============================
    // Start is called before the first frame update
    void Start()
    {

         EstadoEle=0;
         PosicionInicial=transform.position;
       // Height 60 is an absolute y value, not an offset from the scene position.
       PosicionFinalApar= new Vector3(PosicionInicial.x, 60,PosicionInicial.z);
            transform.position=PosicionFinalApar;
            Confetti.SetActive(false);
            segundero=0;
    }

    // Update is called once per frame
    void Update()
    {
         switch(EstadoEle)
         { // apareicion
           // Snaps the sign to the top and hides the confetti once, then rests in 1.
           case 0:
             transform.position=PosicionFinalApar;
             Confetti.SetActive(false);
                     EstadoEle=1;
                            break;
            //arranque
            case 2:
              if(OControlJuego.GetComponent<ControlJuego>().IncIdioma ==1){LETRA_o_perfecto.SetActive(false);}
              else{LETRA_o_perfecto.SetActive(true);}
              transform.DOMove(PosicionInicial, TiempoDesplCartel);
              segundero=0;
             EstadoEle=22;  break;
             // Once the tween time has passed, the position is set exactly, so the sign ends in
             // place even if the tween is slightly behind. Only then does the confetti appear.
             case 22:segundero+=Time.deltaTime;  if(segundero>TiempoDesplCartel)
                    { transform.position=PosicionInicial; Confetti.SetActive(true);  EstadoEle=3;}
                     break;
             //desaparece
             case 4:
               Confetti.SetActive(false);
                       transform.DOMove(PosicionFinalApar, TiempoDesplCartel);
                             segundero=0;
                                    EstadoEle=5;  break;
              case 5:segundero+=Time.deltaTime;  if(segundero>TiempoDesplCartel)
                    { transform.position=PosicionFinalApar; Confetti.SetActive(false);  EstadoEle=0;} break;
         }
    }
    //============================

}
