using UnityEngine;

/// <summary>
/// State machine on EstadoCam that activates exactly one virtual camera from ListaVCamaras; other
/// scripts drive it by writing EstadoCam.
/// </summary>
public class CamaraControl : MonoBehaviour
{
    public GameObject ObjControljuego;
    [SerializeField]
    private GameObject jugadorl;
    [SerializeField]
    private GameObject[] ListaVCamaras;
    [SerializeField]
    private float TiempoCambioCAM;
    [SerializeField]
    private float TiemCamCAMJUEGOletras;
    private float segundero;
    private bool nocambio;
    [SerializeField]
    private int contador_camara_menu;
    [SerializeField]
    private GameObject posfinal;
    private Vector3 dirmovCam;
    private Quaternion dirAngCam;
    public float VelocidadCam;
    [SerializeField]
    private float VeloAngCam;
    private float Distanciapf;
    private float DisAngcam;
    [SerializeField]
    private float maxRangDistC;
    [SerializeField]
    private float maxRangAngC;
    [SerializeField]
    public int EstadoCam;
    private int tipoHorcaM;
    private int ultitipoHorcaM;
    // Start is called before the first frame update
    void Start()
    {
        nocambio = true;
        contador_camara_menu = 0;
        // Starting at -1 makes the first frame set up camera 0.
        EstadoCam = -1;
        tipoHorcaM = ObjControljuego.GetComponent<ControlJuego>().tipohorca;
        ultitipoHorcaM = tipoHorcaM;
    }

    // Update is called once per frame
    void Update()
    {
        switch(EstadoCam)
        {
            case -1://inicial
            nocambio = true;
            contador_camara_menu = 0;
            ResetVcams();
            // States that only switch and move on always call ResetVcams first, so at most one
            // camera in the list stays active.
            ListaVCamaras[contador_camara_menu].SetActive(true);
            EstadoCam = 0;
            break;
            case 0:  //Menu

            // Menu cameras only cycle while EstadoControlJuego is above zero; otherwise camera 0
            // is held and the timer reset.
            if(ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego >0)
            {
            segundero += Time.deltaTime;
            // Switches when the rounded seconds are a multiple of TiempoCambioCAM; nocambio stops
            // repeated switches on every frame of that same second.
            if(Mathf.RoundToInt(segundero) % TiempoCambioCAM == 0 && nocambio)
                {
                ResetVcams();
                // Wraps after index 10, so this array needs at least 11 menu cameras.
                contador_camara_menu = (contador_camara_menu + 1) % 11;  // 11 movimientos de camara
                nocambio = false;
                ListaVCamaras[contador_camara_menu].SetActive(true);
                }

            // Re-arms the switch once the rounded seconds leave the multiple.
            if(Mathf.RoundToInt(segundero) % TiempoCambioCAM >  0.1f )
                nocambio = true;
            }
            else
            {
                if(nocambio)
                {
                ResetVcams();
                contador_camara_menu = 0; 
                segundero = 0.0f;
                nocambio = false;
                ListaVCamaras[contador_camara_menu].SetActive(true);
                }
            }
            break;

            case 1://menu a juego inicial

            ResetVcams();
            ListaVCamaras[11].SetActive(true);
            nocambio = false;
            EstadoCam = 2;
            break; 

             // Waiting states do nothing here; another script must write EstadoCam to leave them.
             case 2://desde el menu a posicion camara
       
            break;   

            case 3://desde juego a menu inicial

            ResetVcams();
            ListaVCamaras[12].SetActive(true);
            nocambio = false;
            EstadoCam = 4;
            break;

            case 4://desde el juego a posicion camra menu

            
            break;   

             case 5://desde juego opciones a menu opciones

            ResetVcams();
            ListaVCamaras[14].SetActive(true);
            nocambio = false;
            EstadoCam = 6;
            break;

            case 6://desde el juego opciones a posicion camra menu opciones

            
            break;         

             case 7://desde juego creditos a menu credito

            ResetVcams();
            ListaVCamaras[13].SetActive(true);
            nocambio = false;
            EstadoCam = 8;
            break;

            case 8://desde el juego creditos a posicion camra menu creditos

            
            break; 
            case 9://desde delego al menu principal en medio de la partida

            ResetVcams();
            ListaVCamaras[15].SetActive(true);
            EstadoCam = 10;
            break;

            case 10://desde el juego a posicion camra menu principal desde medio delego
            break; 

            // Camera index follows tipohorca, so tipohorca must stay below ListaVCamaras.Length -
            // 16.
            case 13://primer horca, asigna el valor de camara correpondiente
            tipoHorcaM = ObjControljuego.GetComponent<ControlJuego>().tipohorca;
            ultitipoHorcaM = tipoHorcaM;
            ResetVcams();
            ListaVCamaras[(16+tipoHorcaM)].SetActive(true);
            VelocidadCam = 0.8f;
            VeloAngCam = 0.9f;
            EstadoCam = 14;

            break;   
            case 14:
            tipoHorcaM = ObjControljuego.GetComponent<ControlJuego>().tipohorca;
            // Changes camera only when tipohorca changes, not every frame.
            if(ultitipoHorcaM != tipoHorcaM)
            {
            ultitipoHorcaM = tipoHorcaM;
            ResetVcams();
            ListaVCamaras[(16+tipoHorcaM)].SetActive(true);
            }

            break;    
            case 15:
            EstadoCam = 16;
            break;
            case 17: //personaje6 desde juego
            EstadoCam = 18;
            break;
            case 19://Datos mejores
            ResetVcams();
            ListaVCamaras[(16+10)].SetActive(true);
            EstadoCam = 20;
            break;

            case 21://movimiento de camara finales

            segundero = 0.0f;
            ResetVcams();
            ListaVCamaras[(16+8)].SetActive(true);
            EstadoCam = 22;
            break;
            
            case 22://movimiento de camara finales
            segundero += Time.deltaTime;
            // After TiemCamCAMJUEGOletras seconds on the ending camera, returns to state 1, the
            // menu-to-game transition.
            if(segundero > TiemCamCAMJUEGOletras)
                EstadoCam = 1;
            break;

            case 23://movimiento de camara finales 2
            segundero = 0.0f;
            ResetVcams();
            ListaVCamaras[(16+9)].SetActive(true);
            EstadoCam = 24;
            break;
            
            case 24://movimiento de camara finales 2
            segundero += Time.deltaTime;
            if(segundero > TiemCamCAMJUEGOletras)
                EstadoCam = 1;
            break;

            case 100://camara para el final si falla
            ResetVcams();
            ListaVCamaras[(16+11)].SetActive(true);
            EstadoCam = 101;
            break;

             case 200://camara victoria minijuego
            ResetVcams();
            ListaVCamaras[(16+12)].SetActive(true);
            // Shares the waiting state 101 with the failure camera states.
            EstadoCam = 101;

            break;

            case 201://camara para despues del final si falla
            ResetVcams();
            ListaVCamaras[(16+13)].SetActive(true);
            EstadoCam = 101;
            break;

            case 300://camara para los finde minijuego de letras
            ResetVcams();
            ListaVCamaras[(16+14)].SetActive(true);
            EstadoCam = 301;
            break;

            case 400://principio minijuego uno a uno
            ResetVcams();
            ListaVCamaras[(16+15)].SetActive(true);
            EstadoCam = 401;
            break;

            case 402://final minijuego uno a uno
            ResetVcams();
            ListaVCamaras[(16+16)].SetActive(true);
            EstadoCam = 403;
            break;

            //movimiento de camaras en minijuego de letras

            case 500:
            ResetVcams();
            // One camera per turn from index 33 on; TurnoActual2jug must keep 33 plus its value
            // inside the array.
            ListaVCamaras[(16+17+ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug)].SetActive(true);
            EstadoCam = 501;
            break;
        }
    }

    private void ResetVcams()
    {
        for(int i=0; i<ListaVCamaras.Length;i++)
        {
            ListaVCamaras[i].SetActive(false);
        }
    }

    /// <summary>
    /// Moves towards posfinal by a frame-scaled Lerp, snapping once within maxRangDistC, and never
    /// lets z go below -50.
    /// </summary>
    private void mueveCamara()
    {
        Distanciapf = Vector3.Distance(transform.position, posfinal.transform.position);
        if(Distanciapf > maxRangDistC)
            {
            transform.position = Vector3.Lerp(transform.position, posfinal.transform.position, 1.0f*Time.deltaTime*VelocidadCam);
            }
        else
            transform.position = posfinal.transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, posfinal.transform.rotation, VeloAngCam * Time.deltaTime);

        if(transform.position.z < -50.0f)
             transform.position = new Vector3(transform.position.x, transform.position.y, -50.0f);
    }
}
