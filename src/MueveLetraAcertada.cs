using UnityEngine;
using DG.Tweening;

/// <summary>
/// Guessed letter that slides from posLetras[0] to posLetras[1]. ActualizaPosLetra must be called
/// first, and the serialized array needs at least two entries.
/// </summary>
public class MueveLetraAcertada : MonoBehaviour
{   
    public int EstadoEle; 
    [SerializeField] float tiempoDespl;
    [SerializeField] Vector3[] posLetras;
    float segundero;

    /*Estados:  Cuando pulsemos en el teclado, si la letra no estan adivinadas, pasaremos de Inicial a
      0. Inicial  1. PonPosIni  2. EmpiezaMov  3. Moviendose  4. FinalizaMov. */

    enum enumEstadoEleLetra {

        Inicial= 0, //quieta, puesta alante de todo
        PonPosIni= 1, // Posición inicial del gameobject que será la posición de salida de la letra
        EmpiezaMov =2, // segundera a cero y empiza Dotween
        Moviendose =3, // se ejecuta el movimiento del dotween mientras el segundero está sumando
        FinalizoMov =4, //el Dotween ha terminado de jecutarse y se ha dejado la letra en su posicion
        
    }

    void Awake()
    {   
        // Overwrites any inspector value, so every letter starts at the same point until
        // ActualizaPosLetra runs.
        posLetras[0]= new Vector3(-9.7f, 8.5f, -29.25f);

       transform.position = posLetras[0];
    }
    // Start is called before the first frame update
    void Start()
    {
        segundero =0f;
    }

    // Update is called once per frame
    void Update()
    {   
 
        switch (EstadoEle)
            {
                case 1:
                    
                    transform.position= posLetras[0];
                    EstadoEle=0;
                break;

                case 2:
                    // A near-instant tween to the start position, followed by the real move. The
                    // wait in state 3 adds 0.002 s to cover both.
                    transform.DOMove(posLetras[0], 0.001f);
                    transform.DOMove(posLetras[1], tiempoDespl);
                    EstadoEle=3;
                break;

                case 3:
                    // segundero is only reset in Start, so a second move in the same instance
                    // counts on from the old total.
                    segundero+=Time.deltaTime;
                    if(segundero> tiempoDespl+0.002f)
                    {
                        EstadoEle=4;
                    }
                break;
            }
    }


    public void ActualizaPosLetra(Vector3 PosIni, Vector3 PosFin){

        posLetras[0]=  PosIni;
        posLetras[1]=  PosFin;
    }

    public void ActualizaTiempoDespl(float tiempoDesplN){
        tiempoDespl= tiempoDesplN;
    }
    
}
