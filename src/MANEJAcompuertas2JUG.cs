/*
 * Runs a per-frame state machine that pushes one state value into the ControlaPuertaM2jug
 * component of every object in Compuertas2J and then waits TiempoDespl seconds. Nothing here sets
 * EstadoEle to 1 or 4, so outside code starts each cycle. Value 1 runs 1 → 2 → 3 and holds at 3.
 * Value 4 runs 4 → 5 → 0 and returns to idle.
 */
using UnityEngine;

public class MANEJAcompuertas2JUG : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] GameObject[] Compuertas2J;
    /// <summary>
    /// Seconds spent in the current waiting state. It is zeroed each time a wait begins.
    /// </summary>
    float segundero;
    [SerializeField] float TiempoDespl;

    // Start is called before the first frame update
    void Start()
    {
        // Every child is activated and reset to its state 0, so Compuertas2J must hold no empty
        // slots.
        for (int nn = 0; nn < Compuertas2J.Length; nn++)
        {
            Compuertas2J[nn].SetActive(true);
            Compuertas2J[nn].GetComponent<ControlaPuertaM2jug>().estadoEle = 0;
        }
        segundero = 0.0f;
        EstadoEle = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                break;
            // Forwards the value once, then moves straight to the timed wait, so children see the
            // change on the same frame.
            case 1:
                for (int nn = 0; nn < Compuertas2J.Length; nn++)
                {
                    Compuertas2J[nn].GetComponent<ControlaPuertaM2jug>().estadoEle = 1;
                }
                segundero = 0.0f;
                EstadoEle = 2;
                break;
            case 2:
                segundero += Time.deltaTime;
                // The test is strictly greater than, so a TiempoDespl of 0 still waits one frame.
                if (segundero > TiempoDespl)
                {
                    EstadoEle = 3;
                }
                break;
            case 3:
                break;
            // Same pattern as case 1, but the wait in case 5 ends back at idle instead of holding.
            case 4:
                for (int nn = 0; nn < Compuertas2J.Length; nn++)
                {
                    Compuertas2J[nn].GetComponent<ControlaPuertaM2jug>().estadoEle = 4;
                }
                segundero = 0.0f;
                EstadoEle = 5;
                break;
            case 5:
                segundero += Time.deltaTime;
                if (segundero > TiempoDespl)
                {
                    EstadoEle = 0;
                }
                break;
        }
    }
}
