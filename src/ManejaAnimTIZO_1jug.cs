using UnityEngine;

/// <summary>
/// Presenter animation: odd states (1, 3, 5) set the animator once, and even states (2, 4, 6) wait
/// for a time and then go back to idle 0. Callers start a phase by setting estadoEle to 1, 3 or 5.
/// </summary>
public class ManejaAnimTIZO_1jug : MonoBehaviour
{
    //  estadoEle = 0 -> INICIALIZADO
    //  estadoEle = 1 -> MOVIMIENTO SIMPLE

    public int estadoEle;

    [SerializeField]
    Animator animatorT;  //  Animador al que hacemos referencia

    [SerializeField]
    float[] tiempoEstados;

    [SerializeField]
    private GameObject[] objBocas;

    private float segundero;

    // Start is called before the first frame update
    void Start()
    {
        //cabeza fija boca moviendose +
        objBocas[0].SetActive(true);
        objBocas[1].SetActive(false);

        //  ARRANCAMOS EN ESTAOD INIICIAL
        estadoEle = 0;

        // The Animator set in the inspector is replaced by the one on this object.
        animatorT = GetComponent<Animator>();
        
        animatorT.SetInteger("EstadoAnim", 0);  //  dentro del animador establecemos un estado String manual(animator.setInterger)
        
        segundero = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {                
            case 0:  // AQUI NO HACE NADA EXCEPTO PARA EN 0 ( STAND BY )
                break;

            case 1:  // FASE 1: MOSTRANDO PALABRAS - movemos animador y empezamos a contar tiempo...                
                animatorT.SetInteger("EstadoAnim", 1);                
                segundero = 0;
                estadoEle = 2; 
                break;

            case 2:  //  visulizadas un tiempo las palabras volvemos al estado del comienzo
                segundero += Time.deltaTime;
                // tiempoEstados needs three entries, one wait time for each phase.
                if (segundero > tiempoEstados[0])
                {
                    animatorT.SetInteger("EstadoAnim", 0); //  VOLVEMOS AL ESTADO QUIETO
                    estadoEle = 0;
                }
                break;

            case 3:   //  FASE 2: HABLANDO NOS MOVEMOS Y DECIMOS COSAS- Otra Animación
                animatorT.SetInteger("EstadoAnim", 3);
                segundero = 0;
                // While talking, the second mouth is shown instead of the first. State 4 switches
                // them back when it ends.
                objBocas[1].SetActive(true);
                objBocas[0].SetActive(false);
                estadoEle = 4;
                break;

            case 4:  //  FASE 2: NOS QUEDAMOS HABLANDO 1 + - ESTO PUEDE SER ULTIMA FRASE O SOLO FRASE.
                segundero += Time.deltaTime;
                if (segundero > tiempoEstados[1])
                {
                    objBocas[0].SetActive(true);
                    objBocas[1].SetActive(false);
                    animatorT.SetInteger("EstadoAnim", 0);
                    estadoEle = 0;
                }
                break;
            case 5:   //  FASE 3: MOSTRANDO MÚSICA Y PALABRAS - Otra Animación saliendo
                animatorT.SetInteger("EstadoAnim", 5);
                segundero = 0;
                estadoEle = 6;
                break;
            case 6: //  FASE 3: TIEMPO QUE QUIEROQUE SE QUEDE LA MÚSICA                
                segundero += Time.deltaTime;
                if (segundero > tiempoEstados[2])
                {
                    animatorT.SetInteger("EstadoAnim", 0);
                    estadoEle = 0;                    
                }
                break;
        }
    }
}
