/*
 * Drops a mini gallows panel from y = 90 to y = 10 at fixed x and z when estadoEle is set to 1. It
 * shows its two child objects once the drop time has passed. Setting 5 hides them and raises the
 * panel, ending in state 0; states 0 and 3 are idle.
 */
using DG.Tweening;
using UnityEngine;

public class MueveNewMiniHorca1J : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private GameObject[] objMiniHorcas;
    private Vector3 PosAbajo, PosArriba;
    [SerializeField] private float TiempoDelpHorca;
    private float segundero;

    void Start()
    {
        estadoEle = 0;
        PosAbajo = new Vector3(6f, +10f, -14f);
        PosArriba = new Vector3(6f, 90f, -14f);
        transform.position = PosArriba;
        segundero = 0f;
        objMiniHorcas[0].SetActive(false);
        objMiniHorcas[1].SetActive(false);
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 1:
                // Snapping to the top first means the descent always starts from the same point,
                // even if the panel was left mid-move.
                transform.position = PosArriba;
                transform.DOMove(PosAbajo, TiempoDelpHorca).SetEase(Ease.InOutExpo);
                segundero = 0f;
                estadoEle = 2;
                break;
            case 2:
                segundero += Time.deltaTime;
                // This timer matches the tween duration, so the children appear only after the
                // panel has landed.
                if (segundero > TiempoDelpHorca)
                {
                    objMiniHorcas[0].SetActive(true);
                    objMiniHorcas[1].SetActive(true);
                    estadoEle = 3;
                }
                break;
            case 5:
                transform.position = PosAbajo;
                transform.DOMove(PosArriba, TiempoDelpHorca).SetEase(Ease.InOutExpo);
                // The children are hidden as soon as the ascent starts, not when it ends.
                objMiniHorcas[0].SetActive(false);
                objMiniHorcas[1].SetActive(false);
                segundero = 0f;
                estadoEle = 6;
                break;
            case 6:
                segundero += Time.deltaTime;
                if (segundero > TiempoDelpHorca)
                {
                    estadoEle = 0;
                }
                break;
            default:
                break;
        }
    }
}
