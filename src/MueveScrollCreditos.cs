/*
 * Scrolls the credits upward at VelocidadCreditos units per second. Once they pass
 * limiteMaxCreditos above the start, it moves them back down by that amount, so the scroll loops.
 */
using UnityEngine;

public class MueveScrollCreditos : MonoBehaviour
{
    private float posYini;
    [SerializeField] private float limiteMaxCreditos, VelocidadCreditos;

    void Start()
    {
        posYini = transform.position.y;
    }

    void Update()
    {
        transform.position = transform.position + new Vector3(0f, VelocidadCreditos, 0f) * Time.deltaTime;
        if (transform.position.y > posYini + limiteMaxCreditos)
        {
            // Subtracting rather than snapping to the start keeps the overshoot. With start 0,
            // limit 100 and y = 100.4, the credits continue from 0.4.
            transform.position = transform.position - new Vector3(0f, limiteMaxCreditos, 0f);
        }
    }
}
