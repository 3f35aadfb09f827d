using UnityEngine;
using DG.Tweening;

/// <summary>
/// Prize cylinder of ten 36-degree faces; the result is picked here and applied in state 1.
/// </summary>
public class MueveCilindro : MonoBehaviour
{
    //----------------------------------
      public   int ValorRuleta;

      [SerializeField] private int  numCil;

      public   int EstadoEle;

      [SerializeField] private float VelocidadGiro;

      private Vector3  ActualEulerAngles;

      [SerializeField]  private Vector3 FinalEulerAngles;

      private  float Distanciapf;

      private int numpistas;

      private bool sinmodorelax;
      private int puntosJ1;
      private int preciopista;

        [SerializeField] private GameObject  ObjControlJuego;


        //======================
        // Start is called before the first frame update
        void Start()
        {
          EstadoEle=0;
          ValorRuleta =Random.Range(0,10);

          ActualEulerAngles =new Vector3(0,0f,-90);
          transform.eulerAngles=ActualEulerAngles;

          // Face angle: value 3 gives 108 degrees about x.
          FinalEulerAngles= new Vector3(ValorRuleta*36, 0,-90);
          numpistas=ObjControlJuego.GetComponent<ControlJuego>().NumPistasRelax;
          sinmodorelax=ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax;
          puntosJ1=ObjControlJuego.GetComponent<ControlJuego>().puntuacion1J;
          preciopista= ObjControlJuego.GetComponent<ControlJuego>().PrecioPista;


        }

        // Update is called once per frame
        void Update()
        {
         switch(EstadoEle)
         {
           case 0:
                 // Free spin about x while waiting; speed is in degrees per second.
                 ActualEulerAngles+= new Vector3(1,0,0)*Time.deltaTime*VelocidadGiro;
                  transform.eulerAngles=ActualEulerAngles;
              break;

           // Snaps straight to the chosen face; the spin does not slow down.
           case 1: transform.rotation= Quaternion.Euler(FinalEulerAngles);
                   EstadoEle=2;  break;
           case 3:   break;
           //se elige remata en el ctrlJuego
         }

         // State 3 draws a new result from the game's current settings, then goes back to
         // spinning.
         if(EstadoEle==3)
         {
           numpistas=ObjControlJuego.GetComponent<ControlJuego>().NumPistasRelax;
           sinmodorelax=ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax;
           puntosJ1=ObjControlJuego.GetComponent<ControlJuego>().puntuacion1J;
           preciopista= ObjControlJuego.GetComponent<ControlJuego>().PrecioPista;
           ValorRuleta =Random.Range(0,10);

           if (numpistas>5){// si lleva varias, mas o menos 5
           if(sinmodorelax==true)// 10 demasiada
             {
               // With more than five hints in timed mode, the chance of face 2 is numpistas*2 out
               // of 50, e.g. 8 hints gives 16/50.
               if(Random.Range(0,50)<(numpistas*2)){ValorRuleta=2;}
             }else{
             if (puntosJ1>preciopista)
               {  if (Random.Range(0,4)>0)
                { ValorRuleta=0;}}
           }
         } else
         {//si hay solo 0-4 pistas
           if(sinmodorelax==true)// solo vale en el 100% salga si esta muy lejos
             { if (numpistas==0){if(Random.Range(0,3)>0)
               {ValorRuleta=0;}}}else{
                 if (puntosJ1< preciopista)// solo vale en el 100%
                 {  if(Random.Range(0, preciopista)>puntosJ1)
                 {ValorRuleta=6;}}
                  else // solo vale en el 100%
              {if (puntosJ1>preciopista){  if (Random.Range(0,3)>0)
                 { ValorRuleta=0;}}}
               }
         }
                    FinalEulerAngles= new Vector3(ValorRuleta*36, 0,-90);
                   EstadoEle=0;

         }
    }
}
