using UnityEngine;
using DG.Tweening;

/// <summary>
/// Missed letter for one player. It flies from the shared start point to posicionesLetra[1]; its
/// scene position is kept in index 2.
/// </summary>
public class MueveLetraFalloJ1 : MonoBehaviour
{
    public int EstadoEle;

    [SerializeField] float TiempoDesplLetra, TiempoDesplEntreLetra;
    [SerializeField] Vector3[] posicionesLetra; // Primera posicion estamos, posición del gameObject es pos 0, la pos 2 es donde se recogen las letras en el tabladicho, la pos 1 es la posición final
    [SerializeField] int PosEnCasilla;
    float segundero;

    /*ESTADOS:  En el caso de que se hayas pulsado una letra que no es, se actualizan las posiciones de la letra fallada que sea
        0. Inicial   1.PonPosIni   2.EmpiezaMov    3.Moviendose    4.FinalizoMov    */
    void Awake()
    {
        posicionesLetra= new Vector3[3];
        posicionesLetra[2]= transform.position;

        posicionesLetra[0]= new Vector3(-9.7f, 8.5f, -29.25f);
        transform.position = posicionesLetra[0];
    }
    // Start is called before the first frame update
    void Start()
    {
        EstadoEle=0;
        segundero=0f;
    }

    // Update is called once per frame
    void Update()
    {
        switch(EstadoEle)
        {
            case 1:

            transform.position = posicionesLetra[0];
            // Letters further left take longer. For example, with 1 s, 0.2 s per slot and
            // PosEnCasilla 7, the trip takes 1 + 0.2*3 = 1.6 s. A slot above 10 would shorten it.
            transform.DOMove(posicionesLetra[1], TiempoDesplLetra + TiempoDesplEntreLetra*(10- PosEnCasilla));
            segundero=0f;
            EstadoEle=2;
            break;

            case 2:
                segundero+=Time.deltaTime;
                // The wait must match the tween duration, so both expressions have to be kept the
                // same.
                if(segundero>TiempoDesplLetra + TiempoDesplEntreLetra*(10- PosEnCasilla)){
                    EstadoEle=3;
                }
            break;
        }
    }

    public void PonPosicionLetraR(Vector3 pos1, int posCasilla){
        posicionesLetra[1]= pos1; //Posición de la letra para reagruparse
        PosEnCasilla=posCasilla; // segun la posición, la letra que vaya más a la izquierda tardará más en llegar a la posición
    }

    public void CambiaTiempoDespl(float time1, float time2){ //El movimiento que hacen las letras para agruparse aumentará
        TiempoDesplLetra=time1;
        TiempoDesplEntreLetra=time2;
    }
   

}
