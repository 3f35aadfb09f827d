using UnityEngine;

/// <summary>
/// A letter kept 2000 units below its home. State 2 drops it from a random point above home and
/// scatters its tilt.
/// </summary>
public class MueveLetra1J : MonoBehaviour
{
    public int estadoEle;
    Vector3 PosicionInicial;
    [SerializeField] float velocidadLetra;
    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        PosicionInicial = transform.position;
        transform.position = PosicionInicial - new Vector3(0f, 2000f, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        switch(estadoEle){
            case 0: //Ponemos la letra en la posicion de abajo
                    
                    transform.position = PosicionInicial - new Vector3(0f, 2000f, 0f);
                    estadoEle=1;

                break;
            case 2: // Ponemos la letra en la posicion de arriba y ponemos la rotacion cambiada
                    // The integer Random.Range excludes its maximum, so x runs from -20 to 19 and
                    // y from 10 to 19.
                    transform.position = PosicionInicial + new Vector3(Random.Range(-20, 20), Random.Range(10, 20), 0f);
                    transform.eulerAngles = new Vector3(0f, 0f,Random.Range(-15f, 15f));
                    estadoEle =3;
            break;
            case 1:
            break;
            case 3: //Hacemos que deje de girar y baje la letra segun vamos actualizando la y de la posicion
                // It falls all the way back to the hidden depth, not just to its home position.
                if(transform.position.y > PosicionInicial.y - 2000f)
                {
                 transform.position -= new Vector3(0f, velocidadLetra, 0f) * Time.deltaTime;
                }else     
                {
                   transform.eulerAngles = new Vector3(0f, 0f,0f); //volvemos a poner la rotacion en 0, para que no interfiera con otra rotacion que le pongamos 
                    estadoEle = 0;
                }
            break;


        }
    }
}
