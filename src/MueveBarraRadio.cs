/*
 * Lights a row of indicator objects, either by count or one entry at a time, with entry 0 handled
 * apart from the rest.
 */
using UnityEngine;

public class MueveBarraRadio : MonoBehaviour
{
    [SerializeField] private GameObject[] LuzBarrita;
    // Start is called before the first frame update
    void Start()
    {
        // At start only entry 0 is lit.
        LuzBarrita[0].SetActive(true);
        for (int i = 1; i < LuzBarrita.Length; i++)
        {
            LuzBarrita[i].SetActive(false);
        }
    }

    public void PonLuzBarritaEqu(int NumLuces)
    {
        // Counts outside 0 to Length-2 are ignored. Entries 1 to NumLuces-1 are lit and the rest
        // from 1 upward are cleared, so 4 lights 1, 2 and 3, while 0 or 1 lights none. Entry 0 is
        // left as it was.
        if (NumLuces < LuzBarrita.Length-1 && NumLuces>-1)
        {
            for (int i = 1; i < LuzBarrita.Length; i++)
            {
                if (NumLuces>i)
                {
                    LuzBarrita[i].SetActive(true);
                }
                else
                {
                    LuzBarrita[i].SetActive(false);
                }
            }
        }
    }

    public void PonLuzBarritaPunto(int Valor)
    {
        // Lights one entry without clearing the others; Valor must be a valid index into
        // LuzBarrita.
        LuzBarrita[Valor].SetActive(true);
    }

    public void BorraBarritaEqu()
    {
        for (int i = 0; i < LuzBarrita.Length; i++)
        {
            LuzBarrita[i].SetActive(false);
        }
    }

    public void BorraCanalEqu()
    {
        // Clears every entry except the last, then lights index 10, which is the last entry when
        // the array holds eleven.
        for (int i = 0; i < LuzBarrita.Length - 1; i++)
        {
            LuzBarrita[i].SetActive(false);
        }
        LuzBarrita[10].SetActive(true);
    }
}
