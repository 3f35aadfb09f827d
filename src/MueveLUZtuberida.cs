using UnityEngine;
using DG.Tweening;

//Clase para la luz de la tuberia hecha con una animación dotween, cambiando los colores 
public class MueveLUZtuberida : MonoBehaviour
{
    [SerializeField] float TiempoDesplColor;
    [SerializeField] Color[] ColoresTuberida;
    /// <summary>
    /// Needs a Light on the same object. ColoresTuberida needs at least two colours.
    /// </summary>
    Light luzt;
    float segundero;
    int estadoEle;

    // Start is called before the first frame update
    void Start()
    {
        segundero=0f;
        estadoEle=0;

        luzt= gameObject.GetComponent<Light>(); //Seteamos los componentes de la luz, y la propiedad de color 
        luzt.color=ColoresTuberida[0];
        // The first tween starts here. Update then waits one full duration before starting each
        // reverse tween, so the tweens never overlap.
        luzt.DOColor(ColoresTuberida[1], TiempoDesplColor); //Inicializamos el dotween del color
    }

    // Update is called once per frame
    void Update()
    {
        switch(estadoEle)
        {
            case 0:
                    segundero+=Time.deltaTime;
                    if(segundero>TiempoDesplColor) 
                    {
                        // Each step fades towards the other colour, so the light pulses 0 to 1 to
                        // 0 with a period of twice TiempoDesplColor.
                        luzt.DOColor(ColoresTuberida[0], TiempoDesplColor); //cuando termina el dotween, hacemos el segundero = a cero y seteamos para que vuelva a hacer la animacion del color inverso.
                        segundero=0f;
                        estadoEle=1;
                    }
            break;
            

            case 1:
                    segundero+=Time.deltaTime;
                    if(segundero>TiempoDesplColor)
                    {
                        luzt.DOColor(ColoresTuberida[1], TiempoDesplColor);
                        segundero=0f;
                        estadoEle=0;
                    }
            break;
            
        }
    }
}
