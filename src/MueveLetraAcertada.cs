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
                case (int)enumEstadoEleLetra.PonPosIni:
                    
                    transform.position= posLetras[0];
                    EstadoEle=(int)enumEstadoEleLetra.Inicial;
                break;

                case (int)enumEstadoEleLetra.EmpiezaMov:
                    // The letter is put at the start position, then the real move starts from there
                    // with a fresh timer.
                    transform.position = posLetras[0];
                    transform.DOMove(posLetras[1], tiempoDespl);
                    segundero=0f;
                    EstadoEle=(int)enumEstadoEleLetra.Moviendose;
                break;

                case (int)enumEstadoEleLetra.Moviendose:
                    segundero+=Time.deltaTime;
                    if(segundero> tiempoDespl+0.002f)
                    {
                        EstadoEle=(int)enumEstadoEleLetra.FinalizoMov;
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
