/*
 * Controls a two-player time sign. It moves between a hidden height and three on-screen positions,
 * shows a three-digit counter by enabling one object per digit, and flashes a group of siren
 * lights for the player in NumTurnoJug. Other code sets EstadoEle to 1, 10 or 11 to bring the sign
 * in and to 4 to hide it, and calls actualizaMarcador with each new value. Once
 * CambiaMarcaTiempoActivo has turned timing on, those calls switch the sign to siren state 20,
 * whose blink pattern depends on the last stored value. Each move waits TiempoDesplCartel seconds
 * in segundero before it moves on to a resting state.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCartelTiempo1 : MonoBehaviour
{
    //============================

          public int EstadoEle;

          public int NumTurnoJug;

          [SerializeField] private float TiempoDesplCartel;


         private  Vector3 PosiIni;
         private  Vector3 PosiArrib;

          private Vector3 PosiJug1;
          private Vector3 PosiJug2;

          private float segundero;



      [SerializeField] private GameObject[] ObjCifras;
           [SerializeField] private GameObject[] ObjSirenas;
    //0 azul 1 verd 2 mel  3 apag 4 rojo 5 las dos apag
        [SerializeField] private int Ultimovalor;

    [SerializeField] private float segunderoSirena;
    [SerializeField] private float TiempoIntermSirena;

              [SerializeField] private bool MarcaTiempoActivo;


    //=============================
    private void Awake() {
      PosiIni= new Vector3(0, 9.25f, -9.5f);
      PosiArrib= new Vector3(0, 330, -9.5f);
      PosiJug1= new Vector3(-5, 9.25f, -9.5f);
      PosiJug2= new Vector3(5, 9.25f, -9.5f);

      MarcaTiempoActivo=false;

      EstadoEle=4;
      transform.position= PosiArrib;
    }
    // Start is called before the first frame update
    void Start()
    {
      for(int i=0;i<(ObjSirenas.Length);i++)
          { ObjSirenas[i].SetActive(false); }

      // With five lights per player, indexes 0 and 5 are the first light of each player's group.
      ObjSirenas[0].SetActive(true);  ObjSirenas[5].SetActive(true);

      // The first Update starts a move to 300 units above PosiArrib and switches to 4. On the next
      // frame, state 4 starts a move back to PosiArrib and resets the lights.
      EstadoEle=-1;
      segunderoSirena=0f;
      segundero=0f;
            actualizaMarcador(0, NumTurnoJug); //al empezar <000>, no reset

    }

    void Update()
    {
      switch(EstadoEle)
      {
        case -1: EstadoEle=4; transform.DOMove(PosiArrib+ new Vector3(0,300,0), TiempoDesplCartel);   break;
      //aparacion del cartel tiempo activo en su pos 1
        case 1:   actualizaMarcador(0,NumTurnoJug);
                  // EstadoEle is set to 2 after the reset call, so this entry move is not replaced
                  // by the siren state 20 that actualizaMarcador may select.
                  transform.DOMove(PosiIni, TiempoDesplCartel);  segundero=0;
                  EstadoEle= 2;    break;
        // States 0 and 3 have no case, so the sign stays idle until other code changes EstadoEle.
        case 2:segundero+=Time.deltaTime;  if(segundero>TiempoDesplCartel){ EstadoEle=3;} break;

    //desaparece hasta su pos 2 con los dos puestos en modo apagado
        case 4: transform.DOMove(PosiArrib, TiempoDesplCartel);  segundero=0;
                for(int i=0;i<(ObjSirenas.Length);i++) {ObjSirenas[i].SetActive(false);}
                ObjSirenas[0].SetActive(true);  ObjSirenas[5].SetActive(true);
                EstadoEle= 5;    break;
        case 5:segundero+=Time.deltaTime;  if(segundero>TiempoDesplCartel){ EstadoEle=0;} break;

        //aparacion del cartel tiempo en su pos 3
              case 10:
                transform.DOMove(PosiJug1, TiempoDesplCartel);
                // The positions at x -5 and x 5 also turn the sign to 210 and 150 degrees around
                // y. After that they share the wait in state 2.
                transform.DORotate(new Vector3(0,210,0), TiempoDesplCartel);
                segundero=0;      EstadoEle= 2;    break;
        //aparacion del cartel tiempo en su pos 4
              case 11: transform.DOMove(PosiJug2, TiempoDesplCartel);
              transform.DORotate(new Vector3(0,150,0), TiempoDesplCartel);
              segundero=0;      EstadoEle= 2;    break;
         case 20:
           // segunderoSirena runs through a cycle of about one second. When it passes 1 it resets
           // and nothing changes on that frame. Inside each cycle, one light shows before
           // TiempoIntermSirena and another shows after it, which makes the blink.
           if(segunderoSirena>1f){segunderoSirena=0; return;}  segunderoSirena+=Time.deltaTime;
                   // The last value picks the lights. Below 1 gives a steady light 0. From 1 to 3
                   // it alternates lights 3 and 2. From 4 to 7 it alternates 3 and 1. From 8
                   // upward it alternates 4 and 1. For example, 5 shows light 3 early in each
                   // cycle and light 1 later.
                   if (Ultimovalor < 8)  {
                     if (Ultimovalor < 4){
                       if (Ultimovalor < 1) {
                                      actualizaSirena(0,NumTurnoJug); return; }
                                if (segunderoSirena < TiempoIntermSirena)
                                      { actualizaSirena(3,NumTurnoJug); return; }
                                  else {actualizaSirena(2,NumTurnoJug); return; }
                                }
                                else{
                                  if (segunderoSirena < TiempoIntermSirena)
                                 { actualizaSirena(3,NumTurnoJug); return;} else{ actualizaSirena(1,NumTurnoJug); return; } }
                                }
                        else {  if (segunderoSirena < TiempoIntermSirena)
                                { actualizaSirena(4,NumTurnoJug); return; } else {actualizaSirena(1,NumTurnoJug); return; } }
                                 break;

         case 30: //salida timpo palabra agotado
            if(segunderoSirena>1f){segunderoSirena=0; return;}  segunderoSirena+=Time.deltaTime;
                    // The expired-time state alternates light 2 and then light 3 on the same cycle
                    // as state 20.
                    if (segunderoSirena < TiempoIntermSirena)
                    { actualizaSirena(2,NumTurnoJug); return; } else {actualizaSirena(3,NumTurnoJug); return; }


                }
    }

    public void actualizaSirena(int KeSirena, int cualjugador)
    {
      // Clears ObjSirenas.Length/2 lights starting at 5*NumTurnoJug, which fits ten lights with
      // five per player. For example, NumTurnoJug 1 clears indexes 5 to 9. The field NumTurnoJug
      // picks the group.
      for(int i=0;i<(ObjSirenas.Length/2);i++) {ObjSirenas[i+(5*NumTurnoJug)].SetActive(false);}
      if(KeSirena<5){
        // Values 0 to 4 light that single light, and light 2 also has its rotation state set to 1.
        ObjSirenas[KeSirena+(5*NumTurnoJug)].SetActive(true);
        if (KeSirena == 2) {ObjSirenas[KeSirena+(5*NumTurnoJug)].GetComponent<MueveSirenaRotando>().EstadoEle=1;}
      }else
      { ObjSirenas[(5*NumTurnoJug)].SetActive(true); ObjSirenas[2+(5*NumTurnoJug)].GetComponent<MueveSirenaRotando>().EstadoEle=1;}
    }

    public void actualizaMarcador(int valor, int turno2jug)
    {
      NumTurnoJug=turno2jug;
      // A value of 0 shows 000 without storing it, so Ultimovalor and the siren pattern keep the
      // previous value.
      if(valor==0)
      {// Ponemos todas a 0
        for(int i=0;i<(ObjCifras.Length);i++)
            { ObjCifras[i].SetActive(false); }
        ObjCifras[0].SetActive(true);
        ObjCifras[10].SetActive(true);
        ObjCifras[20].SetActive(true);
        }
      else{
          Ultimovalor=valor;
      // The digit objects form three groups of ten: 0–9 for units, 10–19 for tens and 20–29 for
      // hundreds. For example, 347 enables indexes 7, 14 and 23. Values outside 0–999 leave the
      // digits as they were but are still stored.
      if((Ultimovalor>-1)&&(Ultimovalor<1000))
      {// Ponemos todas a 0
        for(int i=0;i<(ObjCifras.Length);i++)
            { ObjCifras[i].SetActive(false); }
        ObjCifras[Ultimovalor%10].SetActive(true);
        ObjCifras[10+((Ultimovalor/10)%10)].SetActive(true);
        ObjCifras[20+((Ultimovalor/100)%10)].SetActive(true);
        }
      }
          // Once timing is active, any update, including a reset to 0, enters state 20 and
          // restarts its cycle, unless the sign is already in 20.
          if( (MarcaTiempoActivo)&&(EstadoEle!=20))
          { segunderoSirena=0; EstadoEle=20;}
    }
    public void CambiaMarcaTiempoActivo(bool estadomarcaT)
    {MarcaTiempoActivo= estadomarcaT;}
}
