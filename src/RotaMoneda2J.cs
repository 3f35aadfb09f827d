using UnityEngine;

public class RotaMoneda2J : MonoBehaviour
{
    public float VelocidadGiro;
    Vector3 ActualEulerAngles;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Same accumulated spin as RotaMoneda. Starting from zero, it replaces any editor
        // rotation.
        ActualEulerAngles += new Vector3(0, 1, 0) * Time.deltaTime * VelocidadGiro;
        transform.eulerAngles = ActualEulerAngles;

    }
}
