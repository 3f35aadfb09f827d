using UnityEngine;

using DG.Tweening;

/// <summary>
/// Fox mascot state machine on estadoEle, set from outside. Most actions end in state 3, which has
/// no case, so the fox holds still until the next command.
/// </summary>
public class ManejaTIZO2jugGeneral : MonoBehaviour
{
    public int estadoEle;

    [SerializeField] private Vector3[] posicionesTizo;
    [SerializeField] private Vector3[] AngulosTizo;
    [SerializeField] private int PosAngulo;

    [SerializeField] private float[] tiempoEstados;

    [SerializeField] private GameObject[] objVariosTizo;
    
    private bool yaTizoPuesto;

    private float segundero, segundero2;

    // Para la animación del zorro
    [SerializeField] private Animator animatorT;    
    [SerializeField] private float tiempoAndando;
    [SerializeField] private int fPuntoDestino;



    // Start is called before the first frame update
    void Start()
    {
        segundero = 0;
        estadoEle = 0;
        // Slot 1 is the off-screen rest spot, slot 2 the entry spot, slots 2 and 3 walk targets, 5
        // and 6 tween targets; posicionesTizo needs at least 7 entries.
        transform.position = posicionesTizo[1];
        objVariosTizo[0].SetActive(false);
        objVariosTizo[1].SetActive(false);
        objVariosTizo[2].SetActive(false);

        animatorT = this.GetComponent<Animator>();
        animatorT.SetInteger("EstadoAnim", 0);

        yaTizoPuesto = true;

        PosAngulo = 0;
        // AngulosTizo 0 to 3 are the four facing directions that PosAngulo cycles through; 4 and 5
        // are used only by states 61 and 62.
        this.transform.eulerAngles = AngulosTizo[PosAngulo];   

        // Unscaled time keeps the animation running when Time.timeScale is 0, but the timers below
        // use scaled deltaTime and stop with it.
        animatorT.updateMode = AnimatorUpdateMode.UnscaledTime;
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 1: // El zorro no está en pantalla
                objVariosTizo[0].SetActive(true);
                objVariosTizo[1].SetActive(true);
                PosAngulo = 0; // * Para las posiciones del zorro en todos los ángulds y posiciones
                this.transform.eulerAngles = AngulosTizo[PosAngulo];
                transform.position = posicionesTizo[2];
                segundero = 0;
                segundero2 = 0;
                yaTizoPuesto = true;
                estadoEle = 2;
                break;
            case 2: // El zorro está poniendose en el tablero y ha sacado la cartelera de lecturas.
                segundero += Time.deltaTime;
                if (segundero > tiempoEstados[0])
                {
                    objVariosTizo[0].SetActive(false);
                    estadoEle = 3;

                }
                else if (segundero > (tiempoEstados[0] / 2f))
                {
                    if (yaTizoPuesto)
                    {
                        objVariosTizo[2].SetActive(true);
                        yaTizoPuesto = false;
                    }
                }
                break;
            case 4: // El zorro está de frente EN La ZONA DEL TABLRO DE DENTRO DEL JUEGO, aún sin poner la cartelera.
                objVariosTizo[0].SetActive(true);
                objVariosTizo[1].SetActive(false);
                segundero = 0;
                yaTizoPuesto = true;
                estadoEle = 5;
                break;
            case 5: // El zorro desaparece de la puerta.
                segundero += Time.deltaTime;
                if (segundero > tiempoEstados[0])
                {
                    objVariosTizo[0].SetActive(false);
                    transform.position = posicionesTizo[1]; // * Para las posiciones del zorro en todos los ángulds y posiciones
                    estadoEle = 0;
                }
                else if (segundero > (tiempoEstados[0] / 2f))
                {
                    if (yaTizoPuesto)
                    {
                        objVariosTizo[2].SetActive(false);
                        yaTizoPuesto = false;
                    }
                }
                break;
            case 10: // El zorro está golpeando el timbre. Play().
                animatorT.SetInteger("EstadoAnim", 1);
                yaTizoPuesto = true;
                segundero2 = 0;
                estadoEle = 11;
                break;
            case 11: // El zorro está esperando hasta que se acabe de tocar el timbre.
                segundero2 += Time.deltaTime;
                if (segundero2 > tiempoEstados[1])
                {
                    animatorT.SetInteger("EstadoAnim", 0);
                    segundero = 0;
                    segundero2 = 0;
                    estadoEle = 3;
                }
                break;
            case 20: // Se lanza la animación de alegría o youju
                animatorT.SetInteger("EstadoAnim", 3);
                yaTizoPuesto = true;
                segundero2 = 0;
                estadoEle = 21;
                break;
            case 21: // Caso de que el jugador ha terminado una palabra
                segundero2 += Time.deltaTime;
                if (segundero2 > tiempoEstados[2])
                {
                    animatorT.SetInteger("EstadoAnim", 0);
                    segundero = 0;
                    segundero2 = 0;
                    estadoEle = 3;
                }
                break;

            case 30: // Estado en que el zorro se vuelve de espaldas a la izquierda....
                animatorT.SetInteger("EstadoAnim", 4);
                // Turns left one step of a quarter turn with wrap: 0 goes to 3. The new angle is
                // applied only when state 31 ends, after the turning animation.
                PosAngulo--; // * Para las posiciones del zorro en todos los ángulds y posiciones
                if (PosAngulo < 0)
                {
                    PosAngulo = 3;
                }
                
                segundero2 = 0;
                estadoEle = 31;
                break;
            case 31: // Estado en que el zorro espera hasta que se acabe el giro hacia la izquierda, pone los ojos en blanco, y vuelve a su posición 
                
                segundero2 += Time.deltaTime;
                // The rotation is set only after tiempoEstados[3], so that time must cover the
                // turn animation or the fox will snap.
                if (segundero2 > tiempoEstados[3])
                {
                    animatorT.SetInteger("EstadoAnim", 0);
                    this.transform.eulerAngles = AngulosTizo[PosAngulo];
                    segundero = 0;
                    segundero2 = 0;
                    estadoEle = 3;

                }
                break;
            // Nothing resets the animator here, so whatever state was set before keeps playing.
            case 32: // Estado en que tiene los ojos en código binario y se queda tieso esperando que se termine el tiempo de que tenga los ojos en código binario
                segundero2 += Time.deltaTime;
                if (segundero2 > tiempoEstados[4])
                {
                    segundero = 0;
                    segundero2 = 0;
                    estadoEle = 3;
                }
                break;
            case 33: // Estado en que el zorro se vuelve de espaldas a la derecha....
                animatorT.SetInteger("EstadoAnim", 5);
                PosAngulo++; // * Para las posiciones del zorro en todos los ángulds y posiciones
                if (PosAngulo > 3)
                {
                    PosAngulo = 0;
                }
                
                segundero2 = 0;
                // Right turn shares state 31 with the left turn; it wraps 3 to 0.
                estadoEle = 31;
                break;
            case 40: // Caso en que el zorro está andando hacia otro punto
                segundero2 += Time.deltaTime;
                if (segundero2 > tiempoAndando)
                {
                    animatorT.SetInteger("EstadoAnim", 0);
                    segundero = 0;
                    segundero2 = 0;
                    estadoEle = 3;
                }
                break;
            case 41: //Caso en que el zorro va sentarse de frente al tablero.
                segundero2 = 0;
                PonPuntoCamino(3, tiempoEstados[6]);
                estadoEle = 40;
                break;
            case 42: //Caso en que el zorro va sentarse de frente al listado de palabras tabu
                segundero2 = 0;
                PonPuntoCamino(2, tiempoEstados[6]);
                estadoEle = 40;
                break;
            case 50: // Caos de que el zorro gira sentado 90 grados en Y pra girarse a la derecha.
                animatorT.SetInteger("EstadoAnim", 6);
                // A half turn: adds 2 with wrap, so 1 becomes 3 and 3 becomes 1.
                switch (PosAngulo)
                {
                    case 0:
                        PosAngulo = 2;
                        break;
                    case 1:
                        PosAngulo = 3;
                        break;
                    case 2:
                        PosAngulo = 0;
                        break;
                    case 3:
                        PosAngulo = 1;
                        break;
                }
                segundero2 = 0;
                estadoEle = 51;
                break;
            case 51: // El zorro espera hasta que el zorro heya terminado de girarse  y elije esperar o ir a por el libro
                     // según lo que ha girado.
                segundero2 += Time.deltaTime;
                if (segundero2 > tiempoEstados[5])
                {
                    animatorT.SetInteger("EstadoAnim", 0);
                    this.transform.eulerAngles = AngulosTizo[PosAngulo];
                    segundero = 0;
                    segundero2 = 0;
                    estadoEle = 3;
                }
                break;
            case 60: // Volvemos a esperar hasta el próximo turno de juego.
                PosAngulo = 0;
                this.transform.eulerAngles = AngulosTizo[PosAngulo];
                animatorT.SetInteger("EstadoAnim", 0);
                break;
            // Tween moves; the state goes straight to 3 without waiting for tiempoEstados[7], so a
            // new command can start while the tween still runs.
            case 61:
                transform.DORotate(AngulosTizo[4], tiempoEstados[7], RotateMode.Fast);
                transform.DOMove(posicionesTizo[5], tiempoEstados[7]);
                animatorT.SetInteger("EstadoAnim", 0);
                segundero = 0;
                segundero2 = 0;
                estadoEle = 3;
                break;
            case 62:
                transform.DORotate(AngulosTizo[5], tiempoEstados[7], RotateMode.Fast); // * Para las posiciones del zorro en todos los ángulds y posiciones
                transform.DOMove(posicionesTizo[6], tiempoEstados[7]);// * Para las posiciones del zorro en todos los ángulds y posiciones
                animatorT.SetInteger("EstadoAnim", 0);
                segundero = 0;
                segundero2 = 0;
                estadoEle = 3;
                break;
        }
    }


    // Función que mueve al zorro y lo obliga a andar

    public void PonPuntoCamino(int puntoDestino, float tiempoDesplAnd)
    {
        fPuntoDestino = puntoDestino;
        tiempoAndando = tiempoDesplAnd;
        animatorT.SetInteger("EstadoAnim", 2);
        transform.DOMove(posicionesTizo[fPuntoDestino], tiempoDesplAnd);// * Para las posiciones del zorro en todos los ángulds y posiciones
        segundero2 = 0;
        estadoEle = 40;
    }

}
