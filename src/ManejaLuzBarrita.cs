/*
 * Sets the lit points of each bar in GrpBarrita through MueveBarraRadio. States 1 and 3 clear
 * every bar and then apply two mirrored patterns: ends at 2 and middles at 1, or ends at 1 and
 * middles at 2. Both also call PonLuzBarritaPunto(4) on index 3. They then move to states 2 and 4,
 * which no case handles. The public methods clear one pair of bars or set how many points one bar
 * shows.
 */
using UnityEngine;

public class ManejaLuzBarrita : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] GameObject[] GrpBarrita;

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
            case 1:
                for (int nn = 0; nn < GrpBarrita.Length; nn++)
                {
                    GrpBarrita[nn].GetComponent<MueveBarraRadio>().BorraBarritaEqu();
                }
                // Index 3 is used directly, so GrpBarrita needs at least 4 entries. Index 3 is
                // also one of the middle bars in the loop below, so it receives
                // PonLuzBarritaPunto(1) as well.
                GrpBarrita[3].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(4);
                GrpBarrita[3].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(4);
                GrpBarrita[0].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(2);
                for (int nn = 1; nn < GrpBarrita.Length-1; nn++)
                {
                    GrpBarrita[nn].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(1);
                }
                // The last bar is handled apart from the loop. With 6 bars, indices 1 to 4 get 1,
                // and indices 0 and 5 get 2.
                GrpBarrita[GrpBarrita.Length-1].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(2);
                EstadoEle = 2;
                break;
            case 3:
                for (int nn = 0; nn < GrpBarrita.Length; nn++)
                {
                    GrpBarrita[nn].GetComponent<MueveBarraRadio>().BorraBarritaEqu();
                }
                GrpBarrita[3].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(4);
                GrpBarrita[3].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(4);
                // Same order as case 1, with the end and middle values swapped.
                GrpBarrita[0].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(1);
                for (int nn = 1; nn < GrpBarrita.Length - 1; nn++)
                {
                    GrpBarrita[nn].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(2);
                }
                GrpBarrita[GrpBarrita.Length - 1].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(1);
                EstadoEle = 4;
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                break;
            case 9:
                break;
            case 10:
                break;
        }
    }

    /// <summary>
    /// Bars are grouped in pairs by channel. For example, cual = 1 clears bars 2 and 3.
    /// </summary>
    public void QuitaCanalSonido(int cual)
    {
        GrpBarrita[cual*2].GetComponent<MueveBarraRadio>().BorraCanalEqu();
        GrpBarrita[(cual*2)+1].GetComponent<MueveBarraRadio>().BorraCanalEqu();
    }

    /// <summary>
    /// Clears the bar, then lights points 0 to valor-1 one call at a time. For example, valor = 3
    /// lights 0, 1 and 2. A valor of 0 or less leaves the bar cleared.
    /// </summary>
    public void PonValorBarrita(int cual, int valor)
    {
        GrpBarrita[cual].GetComponent<MueveBarraRadio>().BorraBarritaEqu();
        for (int n = 0; n < valor; n++)
        {
            GrpBarrita[cual].GetComponent<MueveBarraRadio>().PonLuzBarritaPunto(n);
        }
    }


}
