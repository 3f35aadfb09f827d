/*
 * Moves one confetti piece downward at a random speed while it spins about X and Z. Once it drops
 * below y = -50, it goes back to the top with a new random speed and spin. The x, y and z fields
 * copy the position each frame.
 */
using UnityEngine;

public class PapelConfetti : MonoBehaviour
{
    public float velocidad;
    public float angulo;
    public float velocidadRotacion;

    public float x, y, z;
    // Start is called before the first frame update
    void Start()
    {
        // Integer Random.Range excludes its upper bound, so speed is a multiple of 10 from 500 to
        // 990 and spin a multiple of 6 from 6 to 354 degrees per second.
        velocidad = Random.Range(50, 100) * 10;
        velocidadRotacion = Random.Range(1, 60) * 6;
        // x is 13 * (10..69) + 800, which gives 930 to 1697. The first spawn is at height 1500 and
        // later respawns are at 1000.
        transform.position = new Vector3(Random.Range(10, 70) * 13+800, 1500, 0);
        angulo = Random.Range(0, 360);
        


    }

    // Update is called once per frame
    void Update()
    {
        transform.position = transform.position - new Vector3(0, velocidad * Time.deltaTime, 0);
        transform.eulerAngles = new Vector3(angulo, 0, angulo);
        angulo = angulo + velocidadRotacion * Time.deltaTime;

        x = transform.position.x;
        y= transform.position.y;
        z= transform.position.z;

        if (transform.position.y < -50)
        {
            transform.position = new Vector3(Random.Range(10, 70) * 13+800, 1000, 0);
            velocidad = Random.Range(50, 100) * 10;
            velocidadRotacion = Random.Range(1, 60) * 6;
        }
    }
}
