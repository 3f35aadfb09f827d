using UnityEngine;

/// <summary>
/// Menu gallows that keeps spinning while drifting towards random heights. States 1 and 3 are set
/// from outside.
/// </summary>
public class MueveHorcaMenu : MonoBehaviour
{
    public int estadoEle;
    //Velocidades de las horcas en el menu
    [SerializeField] float VelocidadSubBaj;
    [SerializeField] float VelocidadSub1;

    Vector3 ActualEulerAngles;
    [SerializeField] float VelocidadGiro;
    [SerializeField] float PosYFinal; //posicion final a la que va la horca
    // Start is called before the first frame update
    void Start()
    {
        estadoEle=0;                                  //Estados: 0.Horca quieta girando 1.Horca subiendo 2.Horca arriba 3.Horca bajando
        ActualEulerAngles = new Vector3(0f, 0f, 0f);  //Vector donde vamos acumulando la rotacion que queremos añadir
        PosYFinal = Random.Range(4f, 12f);            //numero aleatorio entre 4 y 12
    }

    // Update is called once per frame
    void Update()
    {
        switch(estadoEle)
        {
            case 0: //Horca quieta girando
                
                ActualEulerAngles += new Vector3(0f, 1f, 0f) * Time.deltaTime * VelocidadGiro; //giramos la horca
                transform.eulerAngles = ActualEulerAngles; //Seteamos la rotacion modificada de la horca

                // The 1-unit dead band stops it oscillating around the target. Once inside the
                // band, a new target is picked, from a narrower range than in Start.
                if(Mathf.Abs(transform.position.y-PosYFinal)>1f)
                {
                    // si estoy por debajo de la posicion final la velocidad sumo
                    //si estoy por arriba la de la posicion final resto
                    // el modulo de la resta de las dos me da si estoy por arriba o por debajo
                    if(PosYFinal > transform.position.y)
                    {
                        transform.position += new Vector3(0f, VelocidadSubBaj, 0f) * Time.deltaTime;
                    }
                    else
                        transform.position -= new Vector3(0f, VelocidadSubBaj, 0f) * Time.deltaTime;   
                }
                else
                {
                    PosYFinal = Random.Range(5f, 10f);
                } 
            break;
            case 1: //Horca subiendo
                // It rises until it passes y = 100 and then stays parked in state 2.
                if(transform.position.y < 100f)
                {
                    transform.position += new Vector3(0f, VelocidadSub1, 0f) * Time.deltaTime;
                }
                else
                {
                    estadoEle =2;
                }
            break;
            case 2:
            break;
            case 3:// horca bajando
                // It drops back down to y = 8, which sits inside the drift range, and then resumes
                // drifting.
                if(transform.position.y >8f)
                {
                    transform.position -= new Vector3(0f, VelocidadSub1, 0f) * Time.deltaTime;
                }
                else
                {
                    PosYFinal = Random.Range(4f, 12f);
                    estadoEle =0;
                }
               
            break;
        }
    }
}
