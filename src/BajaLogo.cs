using UnityEngine;
using DG.Tweening;

/// <summary>
/// Tweens the object 1500 units straight down over TiempoDesplIm seconds, once, when the scene
/// starts.
/// </summary>
public class BajaLogo : MonoBehaviour
{
    private Vector3 posicionIni;
    private Vector3 posicionFin;
    [SerializeField]
    private float TiempoDesplIm;
    // Start is called before the first frame update
    void Start()
    {
        posicionIni = transform.position;
        // Only y changes; x and z keep their scene values.
        posicionFin = new Vector3(posicionIni.x,posicionIni.y-1500.0f,posicionIni.z);
     transform.DOMove(posicionFin, TiempoDesplIm); /*Time in second for movment */
     
     
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
