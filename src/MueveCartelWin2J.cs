/*
 * Moves a two-player win sign between its scene position and a point 90 units above it, using
 * eased DOTween moves. Other code sets EstadoEle to 1 to bring it down, after which confetti
 * appears, and to 4 to raise it. States 0 and 3 are resting points, and 0 keeps the confetti
 * hidden every frame.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCartelWin2J : MonoBehaviour
{
    //============================
          public int EstadoEle;
          public int NumJugCartel;

          [SerializeField]
          private GameObject OControlJuego;

          [SerializeField]
          private GameObject Confetti;

          [SerializeField] private float TiempoDesplCartel;

          private Vector3 PosiIni;

          private Vector3 PosiArrib;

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
          PosiIni= transform.position;
          PosiArrib= PosiIni+ new Vector3(0,90,0);
         Confetti.SetActive(false);
         segundero=0;
         transform.position=PosiArrib;
    }

    // Update is called once per frame
    void Update()
    {
         switch(EstadoEle)
         { // aparecuye desde arriba
           case 0: Confetti.SetActive(false);  break;
           case 1:
             // An IncIdioma of 1 hides LETRA_o_perfecto; any other value shows it.
             if(OControlJuego.GetComponent<ControlJuego>().IncIdioma ==1){LETRA_o_perfecto.SetActive(false);}
             else{LETRA_o_perfecto.SetActive(true);}
             transform.DOMove(PosiIni, TiempoDesplCartel).SetEase(Ease.InOutSine);
             segundero=0; EstadoEle= 2;  break;
           // The confetti waits until segundero exceeds the tween time. With a TiempoDesplCartel
           // of 0.5, it starts on the first frame after half a second.
           case 2:segundero+=Time.deltaTime; if(segundero>TiempoDesplCartel){EstadoEle=3; Confetti.SetActive(true);} break;
           //desaparece hac arriba
             case 4:   Confetti.SetActive(false);
                   transform.DOMove(PosiArrib, TiempoDesplCartel).SetEase(Ease.InOutSine);
                     segundero=0; EstadoEle= 5;  break;
           case 5:segundero+=Time.deltaTime;  if(segundero>TiempoDesplCartel){EstadoEle= 0;} break;
         }
    }
    //============================
}
