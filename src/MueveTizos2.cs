/*
 * Pops a character between its start position and a point 90 units lower. KekoyLuz[0] is an effect
 * shown during each move, and KekoyLuz[1] is the visible part. State 2 starts the effect, moves
 * down and hides KekoyLuz[1] after a quarter of TiempoAparicion, and ends in state 4. State 5
 * reverses this and ends in 0, which forces the start position and visibility before idling in 1.
 */
using UnityEngine;

public class MueveTizos2 : MonoBehaviour
{
    public int estadoEle;
    private Vector3 PosicionInicial, PosicionAbajo;
    [SerializeField] private GameObject[] KekoyLuz;
    [SerializeField] private float TiempoAparicion;
    private float segundero;

    void Start()
    {
        KekoyLuz[0].SetActive(false);
        estadoEle = 0;
        segundero = 0f;
        PosicionInicial = transform.position;
        // This target is 90 units below the start.
        PosicionAbajo = new Vector3(transform.position.x, (PosicionInicial.y - 90f), transform.position.z);
        KekoyLuz[1].SetActive(true);
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                KekoyLuz[0].SetActive(false);
                KekoyLuz[1].SetActive(true);
                // Entering state 0 always restores the start position, turns the effect off and
                // makes the character visible, whatever happened before.
                transform.position = PosicionInicial;
                estadoEle = 1;//Estado parado Kekoy
                break;
            case 2:
                KekoyLuz[0].SetActive(true);
                segundero = 0f;
                estadoEle = 3;
                break;
            case 3:
                segundero += Time.deltaTime;
                if (segundero > TiempoAparicion)
                {
                    KekoyLuz[0].SetActive(false);
                    estadoEle = 4;
                }
                else if (segundero > TiempoAparicion / 4f)
                {
                    transform.position = PosicionAbajo;
                    KekoyLuz[1].SetActive(false);
                }
                break;
            case 5:
                KekoyLuz[0].SetActive(true);
                segundero = 0f;
                estadoEle = 6;
                break;
            case 6:
                segundero += Time.deltaTime;
                if (segundero > TiempoAparicion)
                {
                    KekoyLuz[0].SetActive(false);
                    estadoEle = 0;//Estado bajo tierra Kekoy
                }
                else if (segundero > TiempoAparicion / 4f)
                {
                    // The character reappears at PosicionInicial after the first quarter of the
                    // time, while the effect stays on until the full time.
                    KekoyLuz[1].SetActive(true);
                    transform.position = PosicionInicial;
                }
                break;
        }
    }
}
