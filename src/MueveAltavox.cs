/*
 * Makes an object pulse by tweening its uniform scale to random sizes at random intervals while
 * EstadoEle is true, and pins it to scale 1.2 while it is false.
 */
using UnityEngine;

using DG.Tweening;

public class MueveAltavox : MonoBehaviour
{
    public bool EstadoEle;

    private bool EstadocambioAltavoz;

    private float segundero, TiempoCambio, EscalaFinal;

    [SerializeField] private float TamMax;
    [SerializeField] private float TamMin;
    [SerializeField] private float TiempoMax;
    [SerializeField] private float TiempoMin;

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = true;
        segundero = 0;
        EstadocambioAltavoz = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (EstadoEle)
        {
            // A new target is chosen only after the previous interval has elapsed. For example,
            // with TiempoMin 0.2 and TiempoMax 0.5, a draw of 0.3 tweens for 0.3 s, and the first
            // frame past 0.3 s picks another size between TamMin and TamMax.
            if (!EstadocambioAltavoz)
            {
                TiempoCambio = Random.Range(TiempoMin, TiempoMax);
                segundero = 0;
                EscalaFinal = Random.Range(TamMin, TamMax);
                transform.DOScale(new Vector3(EscalaFinal, EscalaFinal, EscalaFinal), TiempoCambio);
                EstadocambioAltavoz = true;
            }
            else
            {
                segundero += Time.deltaTime;
                if (segundero > TiempoCambio)
                {
                    EstadocambioAltavoz = false;
                }
            }
        }
        else
        {
            // Written on every frame while EstadoEle is false.
            transform.localScale = new Vector3(1.2f,1.2f,1.2f);
        }
    }
}
