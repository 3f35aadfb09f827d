/*
 * Shows the one-player gallows. It rises from y -10 to y 3.5 at velocidadHorca1J units per second,
 * then mirrors ControlJuego.numFallos by enabling gallows pieces and matching sign pieces. Other
 * code sets EstadoEle to 2 to raise it and to 5 to lower it. State 0 resets it to the bottom with
 * only piece 0 shown. While ControlJuego.EstadoControlJuego is 4, the next piece blinks.
 */
using UnityEngine;
using DG.Tweening;

public class MueveHorca1J : MonoBehaviour
{
    //=============================
      public  int EstadoEle;
            //=============================

      [SerializeField] private GameObject  OControlJuego;

           [SerializeField] private GameObject [] ELemTHorca;
          [SerializeField] private int  numHorca1J;
          [SerializeField] private float velocidadHorca1J;
          [SerializeField] private int  numFallos1J;

          [SerializeField] private GameObject [] CartelTHorca;

    //=============================
    private float segundero;

    //=============================

    // Start is called before the first frame update
    void Start()
    {
      segundero=0;
      EstadoEle=0;
          transform.position=new Vector3(transform.position.x,-10,transform.position.z);

          numFallos1J =OControlJuego.GetComponent<ControlJuego>().numFallos;
        // Both arrays need 11 entries. Pieces 0 to numFallos are shown, so 3 failures shows
        // indexes 0 to 3.
        for(int i=0;i<=(10);i++)
          {  if(i<numFallos1J+1){ELemTHorca[i].SetActive(true);CartelTHorca[i].SetActive(true);
              } else {ELemTHorca[i].SetActive(false);CartelTHorca[i].SetActive(false);}}

    }

    // Update is called once per frame
    void Update()
    {
      segundero+=Time.deltaTime;

      numFallos1J =OControlJuego.GetComponent<ControlJuego>().numFallos;

       switch(EstadoEle)
       {
            case 0:
                transform.position=new Vector3(transform.position.x,-10,transform.position.z);
            EstadoEle=1;
           for(int i=1;i<=(10);i++)
             {ELemTHorca[i].SetActive(false);CartelTHorca[i].SetActive(false); }
             ELemTHorca[0].SetActive(true);CartelTHorca[0].SetActive(true);
              break;

            case 2:
                  if((transform.position.y)<(3.5f))
                {
                  // The rise is scaled by frame time and stops once y reaches 3.5, so the final
                  // height can overshoot by one frame's step.
                  transform.position+=new Vector3(0,velocidadHorca1J,0)*Time.deltaTime;
                  }
            else{
          for(int i=1;i<=(10);i++)
              {ELemTHorca[i].SetActive(false);CartelTHorca[i].SetActive(false);}
              ELemTHorca[0].SetActive(true);CartelTHorca[0].SetActive(true);
              EstadoEle=3;
          }
       break;
       case 3:  EstadoEle=4;break;
       case 4:
            numFallos1J =OControlJuego.GetComponent<ControlJuego>().numFallos;
            for(int i=0;i<=(10);i++)
               {  if(i<numFallos1J+1){ELemTHorca[i].SetActive(true);CartelTHorca[i].SetActive(true);
                   } else {ELemTHorca[i].SetActive(false);CartelTHorca[i].SetActive(false);}}

      // senalar fallo
      if(OControlJuego.GetComponent<ControlJuego>().EstadoControlJuego==4){
        // The blink runs only while a next piece exists. With 10 failures, index 11 would be out
        // of range.
        if( numFallos1J<(10) )
        {
            // segundero is scaled to tenths and rounded, and the piece shows for tenth-digits 0 to
            // 2, so it is on for about 0.3 s and off for 0.7 s. For example, 4.27 gives 43, and 43
            // % 10 = 3, so the piece is hidden.
            if ((Mathf.RoundToInt(segundero*10))%10<3)
            { ELemTHorca[numFallos1J+1].SetActive(true);  CartelTHorca[numFallos1J+1].SetActive(true); }else
            {  ELemTHorca[numFallos1J+1].SetActive(false);  CartelTHorca[numFallos1J+1].SetActive(false); }
        }
      }
      break;
      case 5:
                if((transform.position.y)>(-10))
                  {
                    transform.position-=new Vector3(0,velocidadHorca1J,0)*Time.deltaTime;
                    }else
                    {   EstadoEle=0; }
      break;
    }
    }
}
