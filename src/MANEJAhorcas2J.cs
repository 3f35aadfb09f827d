/*
 * Coordinates a set of objects that each carry PonHorcaMenu2J and MueveHorca2JOpc.
 * actualizaHorca2J sets the state of one chosen entry and records its index in ultimo_valor.
 * Update then polls that entry's PonHorcaMenu2J until it reaches the state that ends the step, and
 * then returns to idle. reseteaHorca2J forces every entry to fixed states and clears the record.
 */
using UnityEngine;

public class MANEJAhorcas2J : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] GameObject[] Horcas2j;
    /// <summary>
    /// Index of the entry last passed to actualizaHorca2J. It is -1 when no entry is selected, and
    /// it is only read while EstadoEle is 1 or 2.
    /// </summary>
    int ultimo_valor;

    // Start is called before the first frame update
    void Start()
    {
        for(int nn=0; nn< Horcas2j.Length; nn++)
        {
            Horcas2j[nn].GetComponent<PonHorcaMenu2J>().estadoEle = 0;
            Horcas2j[nn].GetComponent<MueveHorca2JOpc>().estadoEle = 0;
        }
        ultimo_valor = -1;
        EstadoEle = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                break;
            case 1:
                // Waits for the selected entry to report 4 after a tipo-0 request, then goes idle.
                if (Horcas2j[ultimo_valor].GetComponent<PonHorcaMenu2J>().estadoEle == 4)
                {
                    EstadoEle = 0;
                }
                break;
            case 2:
                // Waits for the selected entry to fall back to 0 after a tipo-1 request.
                if (Horcas2j[ultimo_valor].GetComponent<PonHorcaMenu2J>().estadoEle == 0)
                {
                    EstadoEle = 0;
                }
                break;
        }

    }

    /// <summary>
    /// cual must be a valid index into Horcas2j. A tipo of 0 starts both components at 1. A tipo of
    /// 1 sends 6 to PonHorcaMenu2J and 0 to MueveHorca2JOpc. Any other tipo changes nothing, not
    /// even ultimo_valor.
    /// </summary>
    public void actualizaHorca2J(int cual, int tipo)
    {
        switch (tipo) {
            case 0:
                Horcas2j[cual].GetComponent<PonHorcaMenu2J>().estadoEle = 1;
                Horcas2j[cual].GetComponent<MueveHorca2JOpc>().estadoEle = 1;
                ultimo_valor = cual;
                EstadoEle = 1;
                break;
            case 1:
                Horcas2j[cual].GetComponent<PonHorcaMenu2J>().estadoEle = 6;
                Horcas2j[cual].GetComponent<MueveHorca2JOpc>().estadoEle = 0;
                ultimo_valor = cual;
                EstadoEle = 2;
                break;
        }
    }

    /// <summary>
    /// Puts every entry's PonHorcaMenu2J into state 8 and its MueveHorca2JOpc into state 0,
    /// whatever step is in progress.
    /// </summary>
    public void reseteaHorca2J()
    {
        for (int nn = 0; nn < Horcas2j.Length; nn++)
        {
            Horcas2j[nn].GetComponent<PonHorcaMenu2J>().estadoEle = 8;
            Horcas2j[nn].GetComponent<MueveHorca2JOpc>().estadoEle = 0;
        }
        // Back to idle as well, so a wait in state 1 or 2 never indexes with -1.
        ultimo_valor = -1;
        EstadoEle = 0;
    }
}
