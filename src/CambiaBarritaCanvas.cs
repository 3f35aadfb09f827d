/*
 * Sets this Image's fill from an integer passed in by other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambiaBarritaCanvas : MonoBehaviour
{
    private Image imagenBarrita;
    [SerializeField]
    private float valorfinal;
    // Start is called before the first frame update
    void Start()
    {
        imagenBarrita = GetComponent<Image>();  
    }

    public void ponValorBarrita(int valor)
    {
    // valor is divided by 10, so 7 fills 70 percent.
    valorfinal = valor *100.0f/1000.0f;
     imagenBarrita.fillAmount = valorfinal;
    }

}
