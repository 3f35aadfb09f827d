/*
 * While EstadoEle is 0 the object spins about the world up axis at VelocidadGiro degrees per
 * second, and any other value freezes it at its current angle.
 */
using UnityEngine;

public class MueveRelojFallo : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] private float VelocidadGiro;
    private Vector3 ActualEulerAngles;

    void Start()
    {
        EstadoEle = 0;
    }

    void Update()
    {
        if(EstadoEle == 0) {
            ActualEulerAngles += Vector3.up * Time.deltaTime * VelocidadGiro;
            transform.eulerAngles = ActualEulerAngles;
        }       
    }
}
