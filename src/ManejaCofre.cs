/*
 * Opens or closes one part, objTapaYOtros[0], by tweening its rotation with DOTween. State 1
 * rotates it to x = -40, waits tiempoDesplTapa and holds at 3. State 4 rotates it back to x = 0,
 * waits and returns to idle. Outside code starts each move by setting estadoEle.
 */
using UnityEngine;
using DG.Tweening;

public class ManejaCofre : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] GameObject[] objTapaYOtros;
    [SerializeField] float tiempoDesplTapa;
    float segundero;

    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        segundero = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                break;
            case 1:
                // The y angle of -140 is the same in both directions, so only the x rotation
                // changes.
                objTapaYOtros[0].transform.DORotate(new Vector3(-40.0f, -140.0f, 0.0f), tiempoDesplTapa, RotateMode.Fast);
                segundero = 0.0f;
                estadoEle = 2;
                break;
            case 2:
                // The timer only marks when the tween should be finished. Setting estadoEle to 4
                // early still starts the reverse rotation.
                segundero += Time.deltaTime;
                if (segundero > tiempoDesplTapa)
                {
                    estadoEle = 3;
                }
                break;
            case 3:
                break;
            case 4:
                objTapaYOtros[0].transform.DORotate(new Vector3(0, -140.0f, 0.0f), tiempoDesplTapa, RotateMode.Fast);
                segundero = 0.0f;
                estadoEle = 5;
                break;
            case 5:
                segundero += Time.deltaTime;
                if (segundero > tiempoDesplTapa)
                {
                    estadoEle = 0;
                }
                break;
        }
    }
}
