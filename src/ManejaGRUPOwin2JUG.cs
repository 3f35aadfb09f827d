/*
 * Forwards two states to a pair of boards. Carteles[0] must carry MueveCartelWin2J and Carteles[1]
 * must carry MueveCartelLost2J.
 */
using UnityEngine;

public class ManejaGRUPOwin2JUG : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] GameObject[] Carteles;

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                break;
            // Both boards receive 1 in the same frame, and then this component rests in state 2.
            case 1:
                Carteles[0].GetComponent<MueveCartelWin2J>().EstadoEle = 1;
                Carteles[1].GetComponent<MueveCartelLost2J>().EstadoEle = 1;
                EstadoEle = 2;
                break;
            case 2:
                break;
            // Sends 4 to both boards and returns to idle.
            case 3:
                Carteles[0].GetComponent<MueveCartelWin2J>().EstadoEle = 4;
                Carteles[1].GetComponent<MueveCartelLost2J>().EstadoEle = 4;
                EstadoEle = 0;
                break;
        }
    }
}
