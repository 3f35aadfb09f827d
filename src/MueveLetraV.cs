using UnityEngine;
using DG.Tweening;

/// <summary>
/// A letter flying around a box between PiniX..PfinX, PiniY..PfinY and PiniZ..PfinZ. It jumps to a
/// new random spot with a puff of smoke when its life ends, or is sent down the pipe from outside.
/// </summary>
public class MueveLetraV : MonoBehaviour
{
    public int estadoEle;   
    [SerializeField] GameObject ObjControlJuego;
    float segundero;
    float segundero2;
    int IntSegundero;
    [SerializeField] int MinTvida,MaxTvida; //tiempo máximo y mínimo de vida de las letras volando
    int tiempovida; //El tiempo de vida de cada letra se almacena en esta
    [SerializeField] Transform[] PosicionFuga; //Array con la posicion que hace tubería, para los diferentes modos de juego ( modo terror y normal )
    Transform posicionActual;
    [SerializeField] float VelocidadLetra;
    [SerializeField] float maxRangDistL;  // el rango de distancia máxima de la letra del punto de agarre
    [SerializeField] float TiempoTuberiaMax, TiempoTuberiaMin; //Rango de tiempo  en el que se haría la fuga de la letra a las tuberías ( para randomizarlo )
    [SerializeField] float TiempoTuberiaPropio;
    [SerializeField] float PiniX, PfinX, PiniY, PfinY, PiniZ, PfinZ; //Las posiciones máximas y mínimas de cada eje que pueden tener las letras ( para randomizarlo y que no se queden en el mismo sitio ).
    [SerializeField] GameObject PartiPolvo;

    // Start is called before the first frame update
    void Start()
    {   
        PartiPolvo.SetActive(true);
        estadoEle =0;
        segundero=0f;
        segundero2=0f;
        // Integer Random.Range never returns MaxTvida, so the life is MinTvida to MaxTvida-1
        // seconds.
        tiempovida=Random.Range(MinTvida, MaxTvida);
        transform.position=new Vector3(Random.Range(PiniX, PfinX),Random.Range(PiniY, PfinY),Random.Range(PiniZ, PfinZ));
        transform.eulerAngles= new Vector3(0f, Random.Range(-90f, 90f), Random.Range(-90f, 90f));
        PartiPolvo.GetComponent<ManejaHumoLetra>().EstadoEle=0;
    }

    // Update is called once per frame
    void Update()
    {
        segundero+=Time.deltaTime;
        // Rounding means the letter respawns about half a second before the life is fully over.
        // For example, at 3.5 s it reads as 4 and passes a life of 3.
        IntSegundero=Mathf.RoundToInt(segundero);
        

        switch(estadoEle)
        {
            case 0:
                    if(IntSegundero>tiempovida)
                    {   
                        PartiPolvo.transform.position=transform.position; //Lanza el humo de donde está la letra
                        PartiPolvo.GetComponent<ManejaHumoLetra>().EstadoEle=1;
                        
                        segundero=0f;
                        tiempovida=Random.Range(MinTvida, MaxTvida);  //randomizamos la posición y el tiempo de vida cuando la letra no haya sido agarrada
                        transform.position=new Vector3(Random.Range(PiniX, PfinX),Random.Range(PiniY, PfinY),Random.Range(PiniZ, PfinZ));
                        transform.eulerAngles= new Vector3(Random.Range(-90f, 90f), Random.Range(-90f, 90f), Random.Range(-90f, 90f));
                    }
            break;

            case 1:   //Estado 1 tubería, la letra se va a la tubería

                    TiempoTuberiaPropio=Random.Range(TiempoTuberiaMin, TiempoTuberiaMax); //randomizar cada vez que se hace uan
                    segundero2=0f;
                    estadoEle=10;
                    // ModoJuego picks the pipe for the current game mode, so PosicionFuga needs
                    // one entry for each mode.
                    transform.DOMove(PosicionFuga[ObjControlJuego.GetComponent<ControlJuego>().ModoJuego].position, TiempoTuberiaPropio);

            break;
            case 10:
                    segundero2+=Time.deltaTime;
                    // This waits for the same random duration as the tween before moving on.
                    if(segundero2>TiempoTuberiaPropio){
                        estadoEle=2;
                    }
            break;


            case 2:   //Estado 2 es de crear la letra arriba del mapa, para la animación de salir de la tunecla

                    // The letter is placed high above the map and left in state 3. State 4 must be
                    // set from outside to bring it back.
                    transform.position= new Vector3(Random.Range(-8,8), 320f, Random.Range(-8,8));
                    estadoEle=3;
            break;

            case 4:
                    PartiPolvo.GetComponent<ManejaHumoLetra>().EstadoEle=0; //el humo de cuando aparece la letra para
                    PartiPolvo.transform.position=transform.position;
                //Posiciones, inicializacion de las variables y estado=0

                estadoEle=0;
                    segundero=0f;
                    tiempovida=Random.Range(MinTvida, MaxTvida);
                    transform.position=new Vector3(Random.Range(PiniX, PfinX),Random.Range(PiniY, PfinY),Random.Range(PiniZ, PfinZ));
                    transform.eulerAngles= new Vector3(0f, Random.Range(-90f, 90f), Random.Range(-90f, 90f));                                              
            break;

            // Full reset, also turning the smoke back on in case it was deactivated elsewhere.
            case 5:   //Reinicio completo de la letra
                    PartiPolvo.SetActive(true);
                    estadoEle=0;
                    segundero=0f;
                    segundero2=0f;
                    tiempovida=Random.Range(MinTvida, MaxTvida);
                    transform.position=new Vector3(Random.Range(PiniX, PfinX),Random.Range(PiniY, PfinY),Random.Range(PiniZ, PfinZ));
                    transform.eulerAngles= new Vector3(0f, Random.Range(-90f, 90f), Random.Range(-90f, 90f));
                    PartiPolvo.GetComponent<ManejaHumoLetra>().EstadoEle=0;
            break;

        }
    }
}
