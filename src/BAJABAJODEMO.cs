/*
 * Drops an object from height 90 back down to its scene position at velocidadLetras units per
 * second, then leaves it there.
 */
using UnityEngine;

public class BAJABAJODEMO : MonoBehaviour
{
    [SerializeField]
    private float velocidadLetras;
    private Vector3 posicionInicial;
    private bool fin;
    // Start is called before the first frame update
    void Start()
    {
        posicionInicial = transform.position;
        transform.position = new Vector3(posicionInicial.x, 90.0f, posicionInicial.z);
        fin = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(!fin)
        {
          if(transform.position.y > posicionInicial.y)
            transform.position -= new Vector3(0.0f, velocidadLetras, 0.0f) * Time.deltaTime;
          else
            {
            // Snapping to the start removes the last frame's overshoot and fin stops further
            // moves; an object starting at y 90 or higher ends here on the first frame.
            transform.position = posicionInicial;
            fin = true;
            }
        }
            
    }
}
