/*
 * Animates a button that stands in for ObjPapitoBoton. The button waits 1500 units below its scene
 * position. On command 2 it hides ObjPapitoBoton and appears at that object's place with a small
 * random offset and tilt. It then falls back to the waiting height, shows ObjPapitoBoton again and
 * idles.
 */
using UnityEngine;

public class MueveBotonMenuC : MonoBehaviour
{
    public int EstadoEle;

    [SerializeField] private Vector3 Posicion_inicial;

    [SerializeField] private GameObject ObjPapitoBoton;

    [SerializeField] private float VelocidadBajada;
    // Start is called before the first frame update
    void Start()
    {
        Posicion_inicial = transform.position;
        EstadoEle = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                transform.position = new Vector3(Posicion_inicial.x, Posicion_inicial.y - 1500, Posicion_inicial.z);
                EstadoEle = 1;
                break;
            case 1:
                break;
            case 2:
                ObjPapitoBoton.SetActive(false);
                // Random.Range with int arguments excludes the upper bound, so the offset is -10
                // to 9 sideways and 5 to 9 upward.
                transform.position = ObjPapitoBoton.transform.position + new Vector3(Random.Range(-10, 10), Random.Range(5, 10), 0);
                transform.eulerAngles = new Vector3(0, 0, Random.Range(-15f, 15f));
                EstadoEle = 3;
                break;
            case 3:
                // Falls at VelocidadBajada units per second. Once it reaches or passes the waiting
                // height, it snaps to that height, clears the tilt, restores ObjPapitoBoton and
                // idles in 4.
                if (transform.position.y > Posicion_inicial.y - 1500)
                {
                    transform.position -= new Vector3(0, VelocidadBajada, 0)*Time.deltaTime;
                }
                else
                {
                    transform.position = new Vector3(Posicion_inicial.x, Posicion_inicial.y - 1500, Posicion_inicial.z);
                    transform.eulerAngles = new Vector3(0, 0, 0);
                    ObjPapitoBoton.SetActive(true);
                    EstadoEle = 4;
                }
                break;
            case 4:
                break;
        }
    }
}
