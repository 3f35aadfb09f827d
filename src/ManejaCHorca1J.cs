/*
 * Shows exactly one object from Horcas1Jtipo and the same index from DancingWins, picked by
 * ControlJuego.tipohorca. Before each state change the selection is read again, so edits to
 * tipohorca take effect on the next request. States 2 and 4 also send 2 or 5 to that object's
 * MueveHorca1J. State 5 waits for that component to return to 0, then restarts from 0, which
 * refreshes the selection again.
 */
using UnityEngine;

public class ManejaCHorca1J : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] GameObject[] Horcas1Jtipo;
    [SerializeField] GameObject[] DancingWins;
    [SerializeField] GameObject OControlJuego;
    [SerializeField] int tipoHorca;
    
    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        // The selection is shown once here and again in Update's first frame, because state 0
        // always refreshes.
        tipoHorca = OControlJuego.GetComponent<ControlJuego>().tipohorca;
        ActivaHorca(tipoHorca);
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                tipoHorca = OControlJuego.GetComponent<ControlJuego>().tipohorca;
                ActivaHorca(tipoHorca);
                estadoEle = 1;
                break;
            case 1:
                break;
            // Refreshes the selection before sending 2, so the command reaches the object that is
            // currently active.
            case 2:
                tipoHorca = OControlJuego.GetComponent<ControlJuego>().tipohorca;
                ActivaHorca(tipoHorca);
                Horcas1Jtipo[tipoHorca].GetComponent<MueveHorca1J>().EstadoEle = 2;
                estadoEle = 3;
                break;
            case 3:
                break;
            // Sends 5 and then polls in state 5. tipoHorca is not re-read while waiting, so the
            // same object is watched throughout.
            case 4:
                tipoHorca = OControlJuego.GetComponent<ControlJuego>().tipohorca;
                ActivaHorca(tipoHorca);
                Horcas1Jtipo[tipoHorca].GetComponent<MueveHorca1J>().EstadoEle = 5;
                estadoEle = 5;
                break;
            case 5:
                if (Horcas1Jtipo[tipoHorca].GetComponent<MueveHorca1J>().EstadoEle == 0)
                {
                    estadoEle = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Every object in both arrays is switched off first, then index cual is switched on. Both
    /// arrays must be longer than cual, or the call throws after everything has already been
    /// hidden.
    /// </summary>
    public void ActivaHorca(int cual)
    {
        for (int n=0; n< Horcas1Jtipo.Length; n++)
        {
            Horcas1Jtipo[n].SetActive(false);
        }
        Horcas1Jtipo[cual].SetActive(true);

        for (int n = 0; n < DancingWins.Length; n++)
        {
            DancingWins[n].SetActive(false);
        }
        DancingWins[cual].SetActive(true);
    }
}
