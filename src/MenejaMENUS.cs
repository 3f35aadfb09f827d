/*
 * Slides a menu panel on and off screen with DOTween, sequencing the slides through a numeric
 * state that other code sets. Start records the panel's scene position as the shown spot, derives
 * a hidden spot from it and parks the panel there in state 0. Each slide command starts a DOMove
 * and then waits in a timing state until TiempoDesplMenu has passed. The next state therefore
 * follows the tween's duration, not a completion callback. Two sequences, started by 10 and 20,
 * show the panel and then hide it again by themselves after 2 or 5 seconds.
 */
using UnityEngine;

using DG.Tweening;

public class MenejaMENUS : MonoBehaviour
{
    public int estadoEle;

    /// <summary>
    /// posicioninicial and posicionArriba are serialized but always overwritten in Start, so
    /// Inspector values for them have no effect.
    /// </summary>
    [SerializeField] private Vector3 posicioninicial;

    [SerializeField] private Vector3 posicionArriba;

    [SerializeField] private float TiempoDesplMenu;

    /// <summary>
    /// posicionIzq, posicionDer and posicionIzq2j are computed only for menu 12; other menus use
    /// whatever the Inspector holds.
    /// </summary>
    [SerializeField] private Vector3 posicionIzq;

    [SerializeField] private Vector3 posicionDer;

    [SerializeField] private Vector3 posicionIzq2j;
    /// <summary>
    /// Selects the layout rules: 18 hides downward, 12 also gets the horizontal positions, and any
    /// other value hides upward.
    /// </summary>
    [SerializeField] private int Num_MENU;

    [SerializeField] private float tiempomenudemo, tiempomenudemo2;

    private float segundero;
    // Start is called before the first frame update
    void Start()
    {
        posicioninicial = transform.position;
        if (Num_MENU == 18)
        {
            // Menu 18 hides 1000 units below its shown spot; for example, a start y of 540 gives a
            // hidden y of -460.
            posicionArriba = new Vector3(posicioninicial.x, posicioninicial.y - 1000, posicioninicial.z);
        }
        else
        {
            if (Num_MENU==12)
            {
                posicionIzq = posicioninicial;
                // Menu 12 shows 860 units to the right of its scene position. Its left spot is the
                // scene position itself, and its two-player spot is 60 units right of it.
                posicionDer = new Vector3(posicioninicial.x + 860, posicioninicial.y, posicioninicial.z);
                posicionIzq2j = new Vector3(posicioninicial.x + 60, posicioninicial.y, posicioninicial.z);
            }
            posicionArriba = new Vector3(posicioninicial.x, posicioninicial.y + 1300, posicioninicial.z);
        }
        estadoEle = 0;
        transform.position = posicionArriba;
        tiempomenudemo = 0;
        segundero = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                break;
            // Show: menu 12 goes to its right-hand spot and every other menu to the recorded
            // start. State 13 then waits out the slide and settles in 2.
            case 1:
                segundero = 0;
                if (Num_MENU==12)
                {
                    transform.DOMove(posicionDer, TiempoDesplMenu).SetEase(Ease.InOutFlash);
                }
                else
                {
                    transform.DOMove(posicioninicial, TiempoDesplMenu).SetEase(Ease.InOutFlash);
                }
                estadoEle = 13;
                break;
            case 2:
                break;
            // Hide: slide to the hidden spot and wait in 14. Case 4 then snaps exactly there and
            // returns to 0, so the panel rests precisely at the hidden position.
            case 3:
                segundero = 0;
                transform.DOMove(posicionArriba, TiempoDesplMenu).SetEase(Ease.InOutFlash);
                estadoEle = 14;
                break;
            case 4:
                estadoEle = 0;
                transform.position = posicionArriba;
                break;
            case 5:
                break;

            // Cases 7 and 9 slide, with no ease set, to the left or two-player spot. Both share
            // the wait in state 8, which clears tiempomenudemo before settling in 2.
            case 7:
                segundero = 0;
                transform.DOMove(posicionIzq, TiempoDesplMenu);
                estadoEle = 8;
                break;
            case 8:
                segundero += Time.deltaTime;
                if (segundero>TiempoDesplMenu)
                {
                    tiempomenudemo = 0;
                    estadoEle = 2;
                }
                break;

            case 9:
                segundero = 0;
                transform.DOMove(posicionIzq2j, TiempoDesplMenu);
                estadoEle = 8;
                break;
            // Starts a timed display: slide in, wait in 15, then state 12 counts 2 seconds before
            // handing over to the hide in case 3.
            case 10:
                tiempomenudemo = 0;
                estadoEle = 11;
                break;
            case 11:
                segundero = 0;
                transform.DOMove(posicioninicial, TiempoDesplMenu);
                estadoEle = 15;
                break;

            case 15:
                segundero += Time.deltaTime;
                if (segundero>TiempoDesplMenu)
                {
                    tiempomenudemo = 0;
                    estadoEle = 12;
                }
                break;
                
            case 12:
                tiempomenudemo += Time.deltaTime;
                if (tiempomenudemo>2)
                {
                    estadoEle = 3;
                }
                break;
            case 13:
                segundero += Time.deltaTime;
                if (segundero>TiempoDesplMenu)
                {
                    estadoEle = 2;
                }
                break;

            case 14:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplMenu)
                {
                    estadoEle = 4;
                }
                break;

            case 16:
                break;
            case 17:
                break;

            case 18:
                break;
            case 19:
                break;

            // Runs the same timed display with its own counter and a 5 second hold in state 23.
            case 20:
                tiempomenudemo2 = 0;
                estadoEle = 21;
                break;
            case 21:
                segundero = 0;
                transform.DOMove(posicioninicial, TiempoDesplMenu);
                estadoEle = 22;
                break;

            case 22:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplMenu)
                {
                    tiempomenudemo2 = 0;
                    estadoEle = 23;
                }
                break;
            case 23:
                tiempomenudemo2 += Time.deltaTime;
                if (tiempomenudemo2 > 5)
                {
                    estadoEle = 3;
                }
                break;
            case 24:
                break;
            case 25:
                break;
            case 26:
                break;

            case 27:
                break;
            case 28:
                break;

            case 29:
                break;
            case 30:
                break;
        }
    }
}
