/*
 * Manages one player's set of objects in Horcas2Jtipo with their matching DancingWins entries.
 * Actualiza_horca2J chooses which index is shown, passes a state number to that object's
 * MueveHorca2Jug and sets estadoEle directly. Update then sends state 1, 4 or 6 to MueveHorca2Jug.
 * enJuego is true only between state 5 and the next state 4. Horcas2Jtipo[8] is kept active after
 * every selection.
 */
using UnityEngine;

public class ManejaCHorca2Jug : MonoBehaviour
{
    public int estadoEle;
    public bool enJuego;
    [SerializeField] int NumJugador;
    [SerializeField] GameObject[] Horcas2Jtipo;
    [SerializeField] GameObject[] DancingWins;

    //-----------------------
    [SerializeField] int tipoHorca;
    /// <summary>
    /// Last state number passed to MueveHorca2Jug, either through Actualiza_horca2J or through
    /// Actualiza_horca2JInGame.
    /// </summary>
    [SerializeField] int nEstado;
    //-----------------------

    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        enJuego = false;
        // The loop is bounded by DancingWins.Length but also indexes Horcas2Jtipo, so Horcas2Jtipo
        // needs at least as many entries. It also needs at least 9, because index 8 is used
        // directly.
        for (int n=0;n< DancingWins.Length; n++)
        {
            Horcas2Jtipo[n].SetActive(false);
            DancingWins[n].SetActive(false);
        }

        nEstado = 0;
        // The player number doubles as the initial type index, so player 1 starts on type 1.
        Actualiza_horca2J(NumJugador, NumJugador, 0, 0);
        Horcas2Jtipo[8].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                break;
            case 1:
                // Sends 1 once and then rests in state 2 until outside code changes estadoEle.
                Horcas2Jtipo[tipoHorca].GetComponent<MueveHorca2Jug>().EstadoEle = 1;
                estadoEle = 2;
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                // Clears enJuego and returns to idle in the same frame.
                Horcas2Jtipo[tipoHorca].GetComponent<MueveHorca2Jug>().EstadoEle = 4;
                enJuego = false;
                estadoEle = 0;
                break;
            case 5:
                // Re-sends the stored nEstado through the in-game path before commanding state 6.
                enJuego = true;
                Actualiza_horca2JInGame(nEstado);
                Horcas2Jtipo[tipoHorca].GetComponent<MueveHorca2Jug>().EstadoEle = 6;
                estadoEle = 6;
                break;
            case 6:
                break;
        }
    }

    /// <summary>
    /// nJug is not read. Exactly one index, tiphorca, stays active in both arrays, and its
    /// MueveHorca2Jug receives nEstad. If tiphorca is at or beyond DancingWins.Length, every entry
    /// is hidden and no component is updated.
    /// </summary>
    public void Actualiza_horca2J(int nJug, int tiphorca, int nEstad, int EstadoGen)
    {
        nEstado = nEstad;
        tipoHorca = tiphorca;

        for (int n = 0; n < DancingWins.Length; n++)
        {
            if (tipoHorca != n)
            {
                Horcas2Jtipo[n].SetActive(false);
                DancingWins[n].SetActive(false);
                
            }
            else
            {
                Horcas2Jtipo[tipoHorca].SetActive(true);
                DancingWins[tipoHorca].SetActive(true);
                Horcas2Jtipo[tipoHorca].GetComponent<MueveHorca2Jug>().Actualiza_horca(nEstado);
            }
        }

        // Because estadoEle is set after the objects are chosen, a value of 1, 4 or 5 acts on the
        // new selection during the next Update.
        estadoEle = EstadoGen;

        // The loop may have hidden index 8 when DancingWins has more than 8 entries and a
        // different type was chosen, so index 8 is turned back on here.
        Horcas2Jtipo[8].SetActive(true);
    }

    /// <summary>
    /// Only changes the stored state and the active object's component. It does not change which
    /// object is shown.
    /// </summary>
    public void Actualiza_horca2JInGame(int nEstadIG)
    {
        nEstado = nEstadIG;
        Horcas2Jtipo[tipoHorca].GetComponent<MueveHorca2Jug>().Actualiza_horcaInGame(nEstado);
    }
}
