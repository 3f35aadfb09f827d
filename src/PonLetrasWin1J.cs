/*
 * Shows a word as letter objects that tween from a start row into a display row, hold there, and
 * then tween to an exit row. PonPalabraWin1J spawns the letters and starts state 1, and Update
 * then times each phase. State 1 waits for the slowest entry tween, state 2 holds for
 * TiempoDesplCart[1], state 3 starts the exit tweens, and state 4 waits for them before stopping
 * at state 5. TiempoDesplCart needs at least four entries.
 */
using UnityEngine;
using DG.Tweening;

public class PonLetrasWin1J : MonoBehaviour
{
    public int EstadoEle;

    [SerializeField]
    private string PalabraWinF;

    [SerializeField]
    private GameObject[] objPFLetras; 
    private GameObject[] objLetraF;
    [SerializeField]
    private Vector3[] PosIniLetras;
    [SerializeField]
    private GameObject Papito;
    private float segundero;
    [SerializeField]
    private float[] TiempoDesplCart;

    [SerializeField]
    private float separaLetras;
    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
        objLetraF = new GameObject[13];//cuidado, en realidad el vector de letras no puede superar 13 
        // The three rows are fixed here and replace Inspector values: [0] is the start row, [1]
        // the display row and [2] the exit row.
        PosIniLetras = new Vector3[3];
        PosIniLetras[0] = new Vector3(20.0f, 8.0f, -14.0f);//la ref2 m
        PosIniLetras[1] = new Vector3(-15.0f, 8.0f, -17.0f);//la ref1 m
        PosIniLetras[2] = new Vector3(-20.0f, 11.0f, -35.0f);

    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0://esperando
                break;
            case 1://desplazamiento lateral
                segundero += Time.deltaTime;
                // Letter lind enters over TiempoDesplCart[0] + TiempoDesplCart[3] * lind, so
                // waiting TiempoDesplCart[0] + 13 * TiempoDesplCart[3] covers any word of up to 13
                // letters. For example, with 1.0 and 0.1 the wait is 2.3 s.
                if (segundero > (TiempoDesplCart[0]+TiempoDesplCart[3]*13.0f))
                {
                    segundero = 0.0f;
                    EstadoEle = 2;
                }
                break;
            case 2://apagado a la izq
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCart[1])
                {
                    segundero = 0.0f;
                    EstadoEle = 3;
                }
                break;
            case 3://apagado a la izq
                // This runs on one frame only, because the state changes to 4 right after every
                // exit tween starts.
                for (int lindApa = 0; lindApa < (PalabraWinF.Length); lindApa++)
                {
                    if (objLetraF[lindApa] != null)
                    {
                        // Every letter leaves over the same TiempoDesplCart[2], which is the time
                        // state 4 then waits.
                        objLetraF[lindApa].transform.DOMove(PosIniLetras[2] + new Vector3(lindApa * separaLetras, 0.0f, 0.0f), TiempoDesplCart[2]).SetEase(Ease.Flash);
                    }
                }
                EstadoEle = 4;
                break;
            case 4:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCart[2])
                {
                    segundero = 0.0f;
                    EstadoEle = 5;
                }
                break;
        }
    }
    public void PonPalabraWin1J(string palabraWin1j)
    {
        PalabraWinF = palabraWin1j;
        for (int lind = 0; lind < palabraWin1j.Length; lind++)
        {
            // 'Ñ' uses prefab 26, and 'A' to 'Z' use the character code minus 65, so 'B' (66)
            // picks prefab 1.
            if (palabraWin1j[lind] == 'Ñ')
            {
                objLetraF[lind] = Instantiate(objPFLetras[26], PosIniLetras[0] + new Vector3(lind * separaLetras, 0.0f, 0.0f), objPFLetras[26].transform.rotation);
            }
            else if (palabraWin1j[lind] >= 'A' && palabraWin1j[lind] <= 'Z')
            {
                objLetraF[lind] = Instantiate(objPFLetras[palabraWin1j[lind] - 65], PosIniLetras[0] + new Vector3(lind * separaLetras, 0.0f, 0.0f), objPFLetras[palabraWin1j[lind] - 65].transform.rotation);
            }

            objLetraF[lind].transform.SetParent(Papito.transform);
            objLetraF[lind].transform.position = PosIniLetras[0] + new Vector3(lind * separaLetras, 0.0f, 0.0f);
            objLetraF[lind].SetActive(true);
            // Each later letter's tween lasts TiempoDesplCart[3] longer, so the letters arrive one
            // after another from left to right.
            objLetraF[lind].transform.DOMove(PosIniLetras[1] + new Vector3(lind* separaLetras, 0.0f, 0.0f), TiempoDesplCart[0]+ TiempoDesplCart[3]* lind).SetEase(Ease.Flash);
        }
        segundero = 0.0f;
        EstadoEle = 1;
    }


    public void QuitaPalabraWin1J()
    {        
        for (int lind = 0; lind < objLetraF.Length; lind++)
        {
            if(objLetraF[lind] != null)
            {
                Destroy(objLetraF[lind]);
            }
        }
        // A fresh empty array lets the next word fill its positions from null again.
        objLetraF = new GameObject[13];
    }
}
