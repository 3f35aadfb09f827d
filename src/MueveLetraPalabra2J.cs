using UnityEngine;
using DG.Tweening;

/// <summary>
/// Word letter for two players. Index 1 is where it appears and index 2 its board slot. Index 0 is
/// the hidden spot.
/// </summary>
public class MueveLetraPalabra2J : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] Vector3[] PosicionesLetrasM; //Asignamos todas las posiciones de las letras en esa variable, 
                                                  //la primera posición es la posición de donde se cogen las letras, lo demás es donde se coloca en el tablero
    [SerializeField] float TiempoDespl;
    float segundero;

    [SerializeField] int posMarcaLetra; //Posicion en la que pones el objeto que reproduce el Sonido para drag,(cuando hay que alinear una letra).
    //Estados:    0. Inicial   1. PonPosIni   2. EmpiezaMov    3.FinalizoMov

    // Start is called before the first frame update
    void Start()
    {
        // Created in Start, so any PonPosicionLetraM call made before this frame's Start is
        // overwritten. cualP must be 0 to 2.
        PosicionesLetrasM= new Vector3[3];
        PosicionesLetrasM[0]= new Vector3(0f, -25f, -80f);
        PosicionesLetrasM[1]= new Vector3(0f, 10f, -30f);
        PosicionesLetrasM[2]= new Vector3(0f, 16.65f, -12f);
        transform.position= PosicionesLetrasM[0];
        segundero=0f;
        posMarcaLetra =-1;
        EstadoEle=0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 1:
                
                transform.position = PosicionesLetrasM[1];
                transform.DOMove(PosicionesLetrasM[2], TiempoDespl);
                segundero =0f;
                EstadoEle=2;
            break;

            case 2:
                segundero+=Time.deltaTime;
                if(segundero>TiempoDespl){
                    EstadoEle=3;
                }
            break;

            // State 4 places the letter on its slot at once, with no tween.
            case 4:
               
                transform.position = PosicionesLetrasM[2];
                EstadoEle=3;
            break;
        }
    }

    // Metodos llamados desde el game manager Multijugador

    public void PonPosicionLetraM(int cualP, Vector3 posicionL){ //Primera posición donde se coge la letra (PosicionesLetrasM[0]) , siguientes son el resto de letras del tablero.
        PosicionesLetrasM[cualP]=posicionL; 
    }

    public void PonPosMarcadeLetra(int cualPosionL){ // Salta el sonido DRAG cuando empieza el mov de la letra
        posMarcaLetra=cualPosionL;
    }
    public void PonTiempoDespl(float tiempoDletra){ //cambiamos pidiendo a la par de acertar cada letra (porque cuando las pidas se tarda mas si fallas)
        TiempoDespl=tiempoDletra;
    }
    
}
