/*
 * Drives a gallows sign and its base through tweened rise, fall and blink states, and shows as
 * many gallows parts as a count says. Outside code sets EstadoEle to start a move, and calls
 * Actualiza_horca to set the count. The blinking state reads that count to pick the next part.
 */
using UnityEngine;
using DG.Tweening;

public class MueveHorca2Jug : MonoBehaviour
{
    public int EstadoEle;
    float TiempoIntermitente=.5f;
    [SerializeField] GameObject[] ELemTHorca;
    [SerializeField] int numHorcaTipoHorca;
    float segundero;
    float segunderoIntermitente;
    [SerializeField] float TiempoDesplCartel;
    [SerializeField] Vector3 PosiIni,PosiAbajo,PosiIniPl,PosiAbajoPl;
    [SerializeField] int EstadoHorca;
    
    /// <summary>
    /// Runs before Start, so the sign and element 11 both begin lowered out of view. ELemTHorca
    /// needs at least twelve entries.
    /// </summary>
    void Awake()
    {   

        PosiIni= new Vector3(transform.position.x,6f,transform.position.z);
        PosiAbajo = new Vector3(transform.position.x,-14f,transform.position.z);
        transform.position= PosiAbajo;
    
        PosiIniPl= new Vector3(ELemTHorca[11].transform.position.x,0f,ELemTHorca[11].transform.position.z);
        PosiAbajoPl= new Vector3(ELemTHorca[11].transform.position.x,-20f,ELemTHorca[11].transform.position.z);
        ELemTHorca[11].transform.position=PosiAbajoPl;

    }
    
    void Start()
    {
        segundero=0f;
        EstadoEle=0;
        segunderoIntermitente=0f;
    }
    
    void Update()
    {
        // Outside code sets the state. 1 and 4 start the rise or fall, 2 and 5 wait out the tween
        // time, 0 and 3 stay idle, and 6 blinks.
        switch(EstadoEle)
        {
            //Movimiento de la horca para aparecer
            case 1:
                    transform.DOMove(PosiIni,TiempoDesplCartel);
                    ELemTHorca[11].transform.DOMove(PosiIniPl, TiempoDesplCartel);
                    segundero = 0f;
                    EstadoEle = 2;
            break;

            case 2:
                    segundero+=Time.deltaTime;
                    // The wait uses the tween duration, so state 3 comes only once the move has
                    // had its full time.
                    if(segundero>TiempoDesplCartel){
                        EstadoEle=3; //no se hace nada, estamos detenidos
                    }
            break;

            //Movimiento de la horca para desaparecer
            case 4:
                    transform.DOMove(PosiAbajo,TiempoDesplCartel);
                    ELemTHorca[11].transform.DOMove(PosiAbajoPl, TiempoDesplCartel);
                    segundero = 0f;
                    EstadoEle=5;
            break;

            case 5:
                    segundero+=Time.deltaTime;
                    if(segundero>TiempoDesplCartel){
                        EstadoEle=0; 
                    }
            break;

            //Patron intermitente
            case 6:
                // The guard keeps EstadoHorca+1 within parts 1 to 10. The part is shown after 0.5
                // s, then hidden after 1.0 s when the timer resets, so one cycle takes about a
                // second.
                if(EstadoHorca<10)
                {
                    segunderoIntermitente += Time.deltaTime;
                        if(segunderoIntermitente > TiempoIntermitente*2f){
                            ELemTHorca[EstadoHorca+1].SetActive(false);
                            segunderoIntermitente=0f;
                        }else if(segunderoIntermitente > TiempoIntermitente){
                            ELemTHorca[EstadoHorca+1].SetActive(true);
                        }
                }
                
            break;

        }
    }

    /// <summary>
    /// With 3, parts 1 to 3 are shown and 4 to 10 are hidden. A value of 0 or less hides all ten,
    /// and 10 or more shows them all.
    /// </summary>
    public void Actualiza_horca(int num_estadoHorc){
        ELemTHorca[0].SetActive(true); //Cartel
        EstadoHorca=num_estadoHorc;
        for(int i =1; i < 11; i++){
            if(EstadoHorca>=i){
                ELemTHorca[i].SetActive(true);
            }else{
                ELemTHorca[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// The count changes and the parts up to it are shown again, so a part that was blinking stays
    /// shown; the blinking state reads EstadoHorca for the next part.
    /// </summary>
    public void Actualiza_horcaInGame(int num_estadoHorcIG){
        Actualiza_horca(num_estadoHorcIG);
    }

    
}
