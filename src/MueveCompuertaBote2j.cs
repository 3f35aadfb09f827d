/*
 * Moves a gate 4.5 units along x and back. Gates with ladoCompuerta 0 go toward negative x, and
 * any other value goes toward positive x. Other code sets estadoEle to 1 to open and to 4 to
 * close. States 3 and 0 are the rest states after each move.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCompuertaBote2j : MonoBehaviour
{
  //====================================
  public int estadoEle;

  [SerializeField] private int  ladoCompuerta; //0 izda 1derecha

        [SerializeField] private Vector3 [] PosicionesCompuerta;

        [SerializeField] private float TiempoDesplCompuerta;

    private float segundero;
  //===================================
    // Start is called before the first frame update

    void Awake()
    {
      // Awake builds a two-slot array and stores the scene position, so any array set in the
      // inspector is replaced. Slot 1 is filled in Start.
      PosicionesCompuerta = new Vector3[2];
      //retenemos la posicion inicial
        PosicionesCompuerta[0]= transform.position;
    }

    void Start()
    {
        if(ladoCompuerta==0)
        {
          PosicionesCompuerta[1]= PosicionesCompuerta[0] + new Vector3(-4.5f, 0f, 0f);
        }else{
          PosicionesCompuerta[1]= PosicionesCompuerta[0] + new Vector3(4.5f, 0f, 0f);
        }
      estadoEle=0; segundero=0;
    }

    // Update is called once per frame
    void Update()
    {
      switch(estadoEle)
        {
          case 1://levanta
             transform.DOMove(PosicionesCompuerta[1], TiempoDesplCompuerta);
                segundero=0;  estadoEle=2;  break;
          case 2:segundero+=Time.deltaTime;  if(segundero>TiempoDesplCompuerta){estadoEle=3;} break;

          case 4://baja
                   transform.DOMove(PosicionesCompuerta[0], TiempoDesplCompuerta);
                        segundero=0;  estadoEle=5;  break;
          case 5: segundero+=Time.deltaTime; if(segundero>TiempoDesplCompuerta){estadoEle=0;} break;

        }
    }
}
