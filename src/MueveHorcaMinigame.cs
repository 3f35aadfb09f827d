using UnityEngine;

/// <summary>
/// Minigame gallows: it spins all the time and hides 15 units above posini. State 2 lowers it and
/// state 4 raises it, both set from outside.
/// </summary>
public class MueveHorcaMinigame : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] Vector3 posini;
    [SerializeField] float velocidad;
    [SerializeField] float VelocidadGiro; // la velocidad del giro de la horca
    Vector3 ActualEulerAngles; 

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle=0;
        posini=transform.position;
        // The start position is recorded before the 15-unit lift, so posini is the resting spot it
        // later descends to.
        transform.position = new Vector3(posini.x, posini.y + 15f ,posini.z);
        ActualEulerAngles = new Vector3(0f, 0f, 0f); //vector de la rotacion
    }

    // Update is called once per frame
    void Update()
    {   
        //Giramos la horca
        ActualEulerAngles += new Vector3(0f, 1f, 0f) * Time.deltaTime * VelocidadGiro;
        transform.eulerAngles =ActualEulerAngles;


        switch(EstadoEle)
        {
            case 0://Ponemos la horca que sobresale de medio del mapa a la que está del medio del mapa
            
                transform.position =new Vector3(posini.x, posini.y + 15f ,posini.z);
                EstadoEle =1;
            break;
            case 1:
            break;
            case 2:
            //Horca bajando
                if(transform.position.y >posini.y)
                {
                    transform.position -= new Vector3(0f,velocidad,0f) * Time.deltaTime;
                }
                else
                {
                    // The position is snapped to posini because a frame step can overshoot below
                    // it.
                    transform.position = posini;
                    EstadoEle =3;
                }
            break;
            case 3:
            break;
            case 4:
            //horca subiendo
                if(transform.position.y < posini.y + 15f)
                {
                    transform.position += new Vector3(0f,velocidad,0f) * Time.deltaTime;
                }
                else
                {
                    // After rising it snaps to its raised spot, where state 0 keeps it.
                    transform.position = new Vector3(posini.x, posini.y + 15f ,posini.z);
                    EstadoEle =0;
                }
            break;


        }
    }
}
