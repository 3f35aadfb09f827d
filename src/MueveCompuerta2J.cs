/*
 * Slides a gate 6 units sideways and back with DOTween. Even-numbered gates move toward negative x
 * and odd ones toward positive x. Other code sets estadoEle to 2 to open and to 5 to close. Each
 * move ends in a resting state, 3 when open and 1 when closed, after TiempDespComp seconds.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCompuerta2J : MonoBehaviour
{
    //===========================
      [SerializeField] private int  numCompuerta;
    [SerializeField] private float TiempDespComp;
    public   int estadoEle;

    [SerializeField] private Vector3 PosicionInicial;

    [SerializeField] private Vector3 PosFinizq;
    [SerializeField] private Vector3 PosFinder;

    [SerializeField] private float Velocidad_compuerta;
    private float segundero;
    //===========================
    // Start is called before the first frame update
    void Start()
    {
      segundero=0;
      estadoEle=0;
        // Start overwrites the serialized positions with values derived from the scene position,
        // so inspector values for them have no effect.
        PosicionInicial=transform.position;
        PosFinizq=new Vector3(PosicionInicial.x+6.0f,PosicionInicial.y,PosicionInicial.z);
        PosFinder=new Vector3(PosicionInicial.x-6.0f,PosicionInicial.y,PosicionInicial.z);
    }

    // Update is called once per frame
    void Update()
    {
      switch(estadoEle)
      {
        // The first frame moves the gate to the closed resting state 1.
        case 0: estadoEle=1; break;
       //aparece desde atrad
       case 2: if(numCompuerta%2==0)
      {
        transform.DOMove(PosFinder, TiempDespComp);
      }else{
        transform.DOMove(PosFinizq, TiempDespComp);
        } segundero=0; estadoEle=4; break;

       case 4:     segundero+=Time.deltaTime;  if(segundero>TiempDespComp){estadoEle=3;} break;

       case 5:    transform.DOMove(PosicionInicial, TiempDespComp);
             segundero=0; estadoEle=6; break;
       case 6: segundero+=Time.deltaTime; if(segundero>TiempDespComp){estadoEle=1;} break;
      }
    }

}
