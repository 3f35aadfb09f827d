/*
 * Spins a roulette arrow around its z axis at VelocAngulo degrees per second. It lights one of two
 * lights depending on which half of the circle the arrow points into, and light 2 is lit only at
 * rest. State 1 spins without end. States 2 and 4 spin until the angle falls in a window near 90
 * or 270, then stop in 3 or 5. State 6 returns the arrow to 0 and to rest.
 */
using UnityEngine;
using DG.Tweening;

public class MueveFLECHAruleta : MonoBehaviour
{
      public   int EstadoEle;

[SerializeField]     private  float VelocAngulo;

float PosAngEuler;

[SerializeField] private GameObject[] LucesRul;

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle=0;
        PosAngEuler=0;
         LucesRul[2].SetActive(true);  LucesRul[0].SetActive(false); LucesRul[1].SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
          switch(EstadoEle)
        {  case 1: //Gira
                    PosAngEuler+=VelocAngulo*Time.deltaTime;

                  // The angle is kept between 0 and 360 for either sign of VelocAngulo, so the
                  // stop windows and the half test still work. For example, -30 becomes 330.
                  if(PosAngEuler>360){PosAngEuler%=360;}
                  if(PosAngEuler<0){PosAngEuler=(PosAngEuler+360)%360;}
                  transform.eulerAngles=new Vector3(transform.eulerAngles.x,transform.eulerAngles.y, PosAngEuler);

              // Below 180 degrees light 0 is on; otherwise light 1 is on.
              if( PosAngEuler< 180)
                  { LucesRul[2].SetActive(false);  LucesRul[0].SetActive(true); LucesRul[1].SetActive(false);  }
                else
                 { LucesRul[2].SetActive(false);  LucesRul[0].SetActive(false); LucesRul[1].SetActive(true);  }
              break;
  //se para en 90
           case 2://gira
                       PosAngEuler+=VelocAngulo*Time.deltaTime;

                     if(PosAngEuler>360){PosAngEuler%=360;}
                     if(PosAngEuler<0){PosAngEuler=(PosAngEuler+360)%360;}
                     // The 20-degree window gives a frame's step room to land inside it. At 300
                     // degrees per second and 0.02 s per frame, the step is 6 degrees. If a step
                     // exceeds 20 degrees, the arrow may pass the window and keep spinning until a
                     // later frame lands inside.
                     if((PosAngEuler>80)&&(PosAngEuler<100)){PosAngEuler=90;EstadoEle=3;}
                     transform.eulerAngles=new Vector3(transform.eulerAngles.x,transform.eulerAngles.y, PosAngEuler);

              if( PosAngEuler< 180)
                  { LucesRul[2].SetActive(false);  LucesRul[0].SetActive(true); LucesRul[1].SetActive(false);  }
                else
                 { LucesRul[2].SetActive(false);  LucesRul[0].SetActive(false); LucesRul[1].SetActive(true);  }
                   break;
//se para en 270
           case 4://gira
                       PosAngEuler+=VelocAngulo*Time.deltaTime;

                     if(PosAngEuler>360){PosAngEuler%=360;}
                     if(PosAngEuler<0){PosAngEuler=(PosAngEuler+360)%360;}
                     // Same stop rule as above, around 270 instead of 90.
                     if((PosAngEuler>260)&&(PosAngEuler<280)){PosAngEuler=270;EstadoEle=5;}
                     transform.eulerAngles=new Vector3(transform.eulerAngles.x,transform.eulerAngles.y, PosAngEuler);

              if( PosAngEuler< 180)
                  { LucesRul[2].SetActive(false);  LucesRul[0].SetActive(true); LucesRul[1].SetActive(false);  }
                else
                 { LucesRul[2].SetActive(false);  LucesRul[0].SetActive(false); LucesRul[1].SetActive(true);  }
              break;

            case (6): //fin de gira
            EstadoEle=0;  PosAngEuler=0;
            LucesRul[2].SetActive(true);  LucesRul[0].SetActive(false); LucesRul[1].SetActive(false);
             transform.eulerAngles=new Vector3(transform.eulerAngles.x,transform.eulerAngles.y, PosAngEuler);
            break;

      }
    }
}
