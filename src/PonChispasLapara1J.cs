using UnityEngine;

public class PonChispasLapara1J : MonoBehaviour
{
    [SerializeField]
    private GameObject chispas;

    private float segundero;

    private float Hazefecto;
    // Start is called before the first frame update
    void Start()
    {
        Hazefecto = Random.Range(5.0f, 20.0f);
        segundero = 0.0f;
        chispas.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;

        // Sparks stay on for 0.9 s after segundero resets, then are hidden every frame.
        if ((segundero % 7.0f) > 0.9f)
        {
            chispas.SetActive(false);
        }

        if (segundero > Hazefecto)
        {
            chispas.SetActive(true);
            segundero = 0.0f;
            Hazefecto = Random.Range(15.0f, 36.0f);
        }


    }
}
