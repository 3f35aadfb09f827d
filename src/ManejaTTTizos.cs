/*
 * Drives a group of child objects by writing numeric commands into the estadoEle fields of their
 * MueveTizos, MueveTizos2, ManejaTIZO2jugGeneral and ManejaAnimTIZO_1jug components. Other code
 * sets this object's estadoEle to a command value. Update carries it out in one frame, then moves
 * to a value that has no case, such as 1, 11, 13 or 15, where the switch does nothing until the
 * next command arrives. Awake, Start and case 0 each push the same starting values to ObjTizos, so
 * the children receive them again on the first frame. A few states run over many frames instead: a
 * repeating timer in 3, and polls of the ManejaTIZO2jugGeneral child in 21 and 24.
 */
using UnityEngine;

public class ManejaTTTizos : MonoBehaviour
{
    /// <summary>
    /// Command and state value read by the switch in Update. Code outside this class picks the next
    /// step, and each handled case replaces the value with its follow-up.
    /// </summary>
    public int estadoEle;

    /// <summary>
    /// ObjTizos needs at least ten entries, each with a MueveTizos component. Indices 0–9 are
    /// addressed directly, and entries 0–3 are always written together by a loop.
    /// </summary>
    [SerializeField] private GameObject[] ObjTizos;
    /// <summary>
    /// Entries 0 and 1 of ObjTizos2 carry MueveTizos2 and entry 2 carries ManejaTIZO2jugGeneral;
    /// entry 0 of ObjTizos3 carries ManejaAnimTIZO_1jug.
    /// </summary>
    [SerializeField] private GameObject[] ObjTizos2;
    [SerializeField] private GameObject[] ObjTizos3;

    /// <summary>
    /// segundero accumulates frame time in state 3, and tiempoRandom is the threshold it must pass.
    /// </summary>
    private float segundero, tiempoRandom;

    void Awake()
    {
        // Every ObjTizos entry is activated before any of their component values are written.
        for (int i = 0; i < ObjTizos.Length; i++)
        {
            ObjTizos[i].SetActive(true);
        }
        for (int i = 0; i < 4; i++)
        {
            ObjTizos[i].GetComponent<MueveTizos>().estadoEle = 5;
        }

                ObjTizos[4].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[5].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[6].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[7].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[8].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[9].GetComponent<MueveTizos>().estadoEle = 2;

        estadoEle = 0;

    }

    // Start is called before the first frame update
    void Start()
    {
        // Start repeats the ObjTizos settings from Awake. It also activates the three ObjTizos2
        // entries, giving the two MueveTizos2 children 2 and the ManejaTIZO2jugGeneral child 0.
        ObjTizos2[0].SetActive(true);
        ObjTizos2[0].GetComponent<MueveTizos2>().estadoEle = 2;
        ObjTizos2[1].SetActive(true);
        ObjTizos2[1].GetComponent<MueveTizos2>().estadoEle = 2;
ObjTizos2[2].SetActive(true);
        ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle = 0;

                for (int i = 0; i < 4; i++)
        {
            ObjTizos[i].GetComponent<MueveTizos>().estadoEle = 5;
        }

        ObjTizos[4].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[5].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[6].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[7].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[8].GetComponent<MueveTizos>().estadoEle = 2;

        ObjTizos[9].GetComponent<MueveTizos>().estadoEle = 2;

        // With 0 here, the first Update runs case 0, which writes all of these values once more
        // and then parks at 1.
        estadoEle = 0;
    }

    private void Update()
    {
        switch (estadoEle)
        {
            // Full reset: the same values Start sets, then 1, which has no case and so idles.
            case 0:
                ObjTizos2[0].SetActive(true);
                ObjTizos2[0].GetComponent<MueveTizos2>().estadoEle = 2;
                ObjTizos2[1].SetActive(true);
                ObjTizos2[1].GetComponent<MueveTizos2>().estadoEle = 2;
                ObjTizos2[2].SetActive(true);
                ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle = 0;

                for (int i = 0; i < 4; i++)
                {
                    ObjTizos[i].GetComponent<MueveTizos>().estadoEle = 5;
                }

                ObjTizos[4].GetComponent<MueveTizos>().estadoEle = 2;

                ObjTizos[5].GetComponent<MueveTizos>().estadoEle = 2;

                ObjTizos[6].GetComponent<MueveTizos>().estadoEle = 2;

                ObjTizos[7].GetComponent<MueveTizos>().estadoEle = 2;

                ObjTizos[8].GetComponent<MueveTizos>().estadoEle = 2;

                ObjTizos[9].GetComponent<MueveTizos>().estadoEle = 2;

                estadoEle = 1;
                break;

            // Swaps the groups, with entries 0–3 getting 2 and entry 4 getting 5, and arms the
            // timer that state 3 runs.
            case 2:
                for (int i = 0; i < 4; i++)
                {
                    ObjTizos[i].GetComponent<MueveTizos>().estadoEle = 2;
                }
                ObjTizos[4].GetComponent<MueveTizos>().estadoEle = 5;
                segundero = 0;
                // Random.Range with int arguments excludes the upper bound, so the wait is a whole
                // number of seconds from 15 to 19.
                tiempoRandom = Random.Range(15, 20);
                estadoEle = 3;
                break;

            // State 3 never leaves by itself. Each time the accumulated time passes the threshold
            // (for example after 17 s with a drawn 17), it restarts the count with a fresh 15–19 s
            // draw and sends 1 to the ManejaAnimTIZO_1jug child.
            case 3:
                segundero += Time.deltaTime;
                if (segundero>tiempoRandom)
                {
                    segundero = 0;
                    tiempoRandom = Random.Range(15, 20); ;
                    ObjTizos3[0].GetComponent<ManejaAnimTIZO_1jug>().estadoEle = 1;
                }
                break;
                    
            // Cases 4 and 6–10 each write one fixed mix of 2 and 5 to a subset of ObjTizos and
            // park at 11. Entries a case does not name keep their previous values.
            case 4:
                ObjTizos[4].GetComponent<MueveTizos>().estadoEle = 2;
                ObjTizos[5].GetComponent<MueveTizos>().estadoEle = 5;
                ObjTizos[6].GetComponent<MueveTizos>().estadoEle = 5;
                ObjTizos[7].GetComponent<MueveTizos>().estadoEle = 5;
                estadoEle = 11;
                break;

            case 6:
                for (int i = 0; i < 4; i++)
                {
                    ObjTizos[i].GetComponent<MueveTizos>().estadoEle = 5;
                }

                ObjTizos[4].GetComponent<MueveTizos>().estadoEle = 2;

                estadoEle = 11;
                break;

            case 7:
                for (int i = 0; i < 4; i++)
                {
                    ObjTizos[i].GetComponent<MueveTizos>().estadoEle = 5;
                }

                ObjTizos[5].GetComponent<MueveTizos>().estadoEle = 2;
                ObjTizos[6].GetComponent<MueveTizos>().estadoEle = 2;
                ObjTizos[7].GetComponent<MueveTizos>().estadoEle = 2;
                estadoEle = 11;
                break;

            case 8:
                ObjTizos[4].GetComponent<MueveTizos>().estadoEle = 5;
                ObjTizos[5].GetComponent<MueveTizos>().estadoEle = 2;
                ObjTizos[6].GetComponent<MueveTizos>().estadoEle = 2;
                ObjTizos[7].GetComponent<MueveTizos>().estadoEle = 2;
                estadoEle = 11;
                break;

            case 9:
                ObjTizos[8].GetComponent<MueveTizos>().estadoEle = 5;
                ObjTizos[9].GetComponent<MueveTizos>().estadoEle = 5;
                ObjTizos[4].GetComponent<MueveTizos>().estadoEle = 2;
                estadoEle = 11;
                break;

            case 10:
                ObjTizos[8].GetComponent<MueveTizos>().estadoEle = 2;
                ObjTizos[9].GetComponent<MueveTizos>().estadoEle = 2;

                for (int i = 0; i < 4; i++)
                {
                    ObjTizos[i].GetComponent<MueveTizos>().estadoEle = 5;
                }                
                estadoEle = 11;
                break;

            // Loops over the whole array, so it also reaches any entries beyond index 9.
            case 12:
                for (int i = 0; i < ObjTizos.Length; i++)
                {
                    ObjTizos[i].GetComponent<MueveTizos>().estadoEle=2;
                }
                estadoEle = 13;
                break;
            case 14:
                for (int i = 0; i < 4; i++)
                {
                    ObjTizos[i].GetComponent<MueveTizos>().estadoEle = 2;
                }
                estadoEle = 15;
                break;

            // Cases 30 and 31 send 3 or 5 to the ManejaAnimTIZO_1jug child and return to the timer
            // in state 3 with the count reset to zero. The previously drawn threshold is kept.
            case 30:
                ObjTizos3[0].GetComponent<ManejaAnimTIZO_1jug>().estadoEle = 3;
                segundero = 0;
                estadoEle= 3;
                break;

            case 31:
                ObjTizos3[0].GetComponent<ManejaAnimTIZO_1jug>().estadoEle = 5;
                segundero = 0;
                estadoEle = 3;
                break;

            // Cases 16 and 18 write 5 or 2 to both MueveTizos2 children and park at 17 or 19.
            case 16:
                ObjTizos2[0].GetComponent<MueveTizos2>().estadoEle = 5;
                ObjTizos2[1].GetComponent<MueveTizos2>().estadoEle = 5;
                estadoEle = 17;
                break;
            case 18:
                ObjTizos2[0].GetComponent<MueveTizos2>().estadoEle = 2;
                ObjTizos2[1].GetComponent<MueveTizos2>().estadoEle = 2;
                estadoEle = 19;
                break;

            // Sends 1 to the ManejaTIZO2jugGeneral child. State 21 then reads that child's
            // estadoEle every frame and moves to 22 once it reports 3; 22 has no case, so outside
            // code must issue the next command.
            case 20:
                ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle = 1;
                estadoEle = 21;
                break;
            case 21:
                if (ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle==3)
                {
                    estadoEle = 22;
                }
                break;

            // Sends 4 to the child, and state 24 waits for the child to return to 0 before parking
            // at 25.
            case 23:
                ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle = 4;
                estadoEle = 24;
                break;
            case 24:
                if (ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle==0)
                {
                    estadoEle = 25;
                }
                break;

            // Cases 200, 300 and 301 forward 41, 61 or 62 to the ManejaTIZO2jugGeneral child. The
            // empty cases 201 and 302 keep this object idle afterwards.
            case 200:
                ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle = 41;
                estadoEle = 201;
                break;

            case 201:
                break;

            case 300:
                ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle = 61;
                estadoEle = 302;
                break;

            case 301:
                ObjTizos2[2].GetComponent<ManejaTIZO2jugGeneral>().estadoEle = 62;
                estadoEle = 302;
                break;
            case 302:
                break;
        }
    }
}
