using UnityEngine;

/// <summary>
/// Cycles the floor's main texture through SueloDisco every 0.3 seconds and wraps back to the first
/// one.
/// </summary>
public class DiscoPlataforma : MonoBehaviour
{
    [SerializeField]
    private Texture[] SueloDisco;

    private float segundero;
    private Renderer m_Renderer;
    private int contadorSuelo;

    // Use this for initialization
    void Start()
    {
        //  sobre un contador va rotando la textura del material del suelo
        
        segundero = 0;        
        contadorSuelo = 0;
        //Fetch the Renderer from the GameObject
        m_Renderer = GetComponent<Renderer>();

        // Renderer.material gives this object its own material instance, so other objects sharing
        // the material keep their texture.
        m_Renderer.material.SetTexture("_MainTex", SueloDisco[contadorSuelo]);
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;
        if (segundero > 0.3f)
        {
            segundero = 0f;
            // The modulo wraps the index. For example, with 4 textures, index 3 goes back to 0.
            // The array must not be empty.
            contadorSuelo = ( contadorSuelo + 1) % SueloDisco.Length; // controlamos de 0 al total de texturas
            m_Renderer.material.SetTexture("_MainTex", SueloDisco[contadorSuelo]);
        }
    }
}
