/*
 * Moves a word board between four fixed positions with DOTween and shows one marker slot for each
 * character of a word padded to 13 characters. Outside code sets estadoEle to start a move. Each
 * move state starts a tween, times its duration in segundero and then moves on, either to state 3
 * or to idle at 0. In state 3 the board waits for SiActualizaCartel and then refreshes through
 * PonLetrasGenWin2jug. The word methods all pad their input with RellenaHuecos. That padding also
 * sets IncMarcadorLetra, which PonLetraCartelP later uses to map letter indices onto slots.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;

public class ManejaCartelPalabraO_2J : MonoBehaviour
{
    public int estadoEle;
    /// <summary>
    /// Awake replaces any values set in the Inspector. Index 0 and index 1 share x = 0 and differ
    /// only in height. Index 2 sits to the left and index 3 to the right, both at height 15.
    /// </summary>
    [SerializeField] Vector3[] Posiciones;
    /// <summary>
    /// Entry 0 times moves to Posiciones[0] and Posiciones[1]. Entry 1 times moves to Posiciones[2]
    /// and Posiciones[3].
    /// </summary>
    [SerializeField] float[] TiempoDesplCartel;
    float segundero;

    //------------------------------
    [SerializeField] GameObject[] objCasillas;
    [SerializeField] GameObject[] objPosiciones;
    [SerializeField] GameObject[] objCajas;
    [SerializeField] GameObject[] objGuiones;
    [SerializeField] string strPalabra;
    [SerializeField] GameObject[] LuzCasilla;
    [SerializeField] GameObject ObjPapito;
    /// <summary>
    /// The padded word, in which '*' marks padding slots and '-' marks slots that are checked in
    /// CompruebaGuiones.
    /// </summary>
    [SerializeField] string palabraActualCartel;

    [SerializeField] GameObject ControlPalabraCartel2j;
    /// <summary>
    /// Set by outside code. While the board is in state 3, it triggers one refresh and is then
    /// cleared.
    /// </summary>
    public bool SiActualizaCartel;
    /// <summary>
    /// Number of '*' characters added to the left by the most recent RellenaHuecos call.
    /// </summary>
    [SerializeField] int IncMarcadorLetra;
    //------------------------------

    private void Awake()
    {
        // Runs before any Start, so other components can read these positions and the placeholder
        // word during their own Start.
        Posiciones = new Vector3[4];
        Posiciones[0] = new Vector3(0.0f, 15.0f, -12.0f);
        Posiciones[1] = new Vector3(0.0f, 90.0f, -12.0f);
        Posiciones[2] = new Vector3(-6.5f, 15.0f, -12.0f);
        Posiciones[3] = new Vector3(7.0f, 15.0f, -12.0f);
        palabraActualCartel = "*************";
        SiActualizaCartel = false;
    }


    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        segundero = 0.0f;
        // The board always begins at Posiciones[1] with every box shown and every other marker
        // hidden.
        transform.position = Posiciones[1];
        ReiniciaMarcador();
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                break;
            case 1:
                segundero = 0.0f;
                // The tween runs for the same time that case 2 waits, so the state changes when
                // the movement should be finished.
                transform.DOMove(Posiciones[0], TiempoDesplCartel[0], false).SetEase(Ease.InOutSine);
                estadoEle = 2;
                break;
            case 2:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel[0])
                {
                    estadoEle = 3;
                }
                break;
            case 3:
                // The flag is consumed only here, so a flag set while the board is moving waits
                // until state 3 is reached.
                if (SiActualizaCartel == true)
                {
                    ControlPalabraCartel2j.GetComponent<PonLetrasGenWin2jug>().SiActualizaPalabra = true;
                    CompruebaGuiones();
                    SiActualizaCartel = false;
                }
                break;

            case 4:
                segundero = 0.0f;
                transform.DOMove(Posiciones[1], TiempoDesplCartel[0], false).SetEase(Ease.InOutSine);
                estadoEle = 5;
                break;
            case 5:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel[0])
                {
                    estadoEle = 0;
                }
                break;
            // Like case 4, but it also clears the markers and the letters of PonLetrasGenWin2jug
            // before leaving.
            case 6:
                segundero = 0.0f;
                transform.DOMove(Posiciones[1], TiempoDesplCartel[0], false).SetEase(Ease.InOutSine);
                ReiniciaMarcador();
                estadoEle = 5;
                break;
                
            case 7:                
            case 8:
            case 9:
                break;

            // Moves sideways using the second duration. Through case 12 it ends in state 3, ready
            // to take word updates.
            case 10:
                segundero = 0.0f;
                transform.DOMove(Posiciones[2], TiempoDesplCartel[1], false).SetEase(Ease.InOutSine);
                estadoEle = 11;
                break;
            case 11:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel[1])
                {
                    estadoEle = 12;
                }
                break;
            case 12:
                estadoEle = 3;
                break;
            case 13:
            case 14:
            // Mirror of case 10, moving to Posiciones[3].
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
                break;
            case 20:
                segundero = 0.0f;
                transform.DOMove(Posiciones[3], TiempoDesplCartel[1], false).SetEase(Ease.InOutSine);
                estadoEle = 21;
                break;
            case 21:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel[1])
                {
                    estadoEle = 22;
                }
                break;
            case 22:
                estadoEle = 3;
                break;

            // Same result as case 6. The markers are cleared in the same frame, just before the
            // tween starts.
            case 40:
                ReiniciaMarcador();
                segundero = 0.0f;
                transform.DOMove(Posiciones[1], TiempoDesplCartel[0], false).SetEase(Ease.InOutSine);
                estadoEle = 5;
                break;
        }
    }


    /// <summary>
    /// The word is padded twice, once for the stored copy and once for the PonLetrasGenWin2jug
    /// call. Both calls set IncMarcadorLetra to the same value.
    /// </summary>
    public void ActualizaPalabraInGame(string palabraActualCartelG)
    {
        palabraActualCartel = RellenaHuecos(palabraActualCartelG);
        ControlPalabraCartel2j.GetComponent<PonLetrasGenWin2jug>().ActualizaStringCartel(RellenaHuecos(palabraActualCartelG));
    }

    /// <summary>
    /// Hides the dash marker at every slot whose character is not '-'. It never turns a marker on,
    /// and objGuiones must be as long as the padded word.
    /// </summary>
    void CompruebaGuiones()
    {
        for (int nn = 0; nn < palabraActualCartel.Length; nn++)
        {
            if (palabraActualCartel[nn] != '-')
            {
                objGuiones[nn].SetActive(false);
            }
        }
    }

    /// <summary>
    /// The loop runs over objCajas.Length, so objGuiones, objPosiciones, objCasillas and LuzCasilla
    /// must each be at least that long.
    /// </summary>
    public void ReiniciaMarcador()
    {
        for (int nn = 0; nn < objCajas.Length; nn++)
        {
            objCajas[nn].SetActive(true);
            objGuiones[nn].SetActive(false);
            objPosiciones[nn].SetActive(false);
            objCasillas[nn].SetActive(false);
            LuzCasilla[nn].SetActive(false);
        }
        ControlPalabraCartel2j.GetComponent<PonLetrasGenWin2jug>().QuitaPalabraWin2J();
    }

    /// <summary>
    /// For each padded slot, '*' shows only the box. '-' shows the dash, the cell and the light.
    /// Any other character shows the cell and the light. objPosiciones is left untouched.
    /// </summary>
    public void PonCajasYGuiones(string PalabraOcultaM)
    {
        palabraActualCartel = RellenaHuecos(PalabraOcultaM);
        for (int nn = 0; nn < palabraActualCartel.Length; nn++)
        {
            if (palabraActualCartel[nn] == '*')
            {
                objCajas[nn].SetActive(true);
                objGuiones[nn].SetActive(false);
                objCasillas[nn].SetActive(false);
                LuzCasilla[nn].SetActive(false);
            }
            else if (palabraActualCartel[nn] == '-')
            {
                objCajas[nn].SetActive(false);
                objGuiones[nn].SetActive(true);
                objCasillas[nn].SetActive(true);
                LuzCasilla[nn].SetActive(true);
            }
            else
            {
                objCajas[nn].SetActive(false);
                objGuiones[nn].SetActive(false);
                objCasillas[nn].SetActive(true);
                LuzCasilla[nn].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Centres a word in 13 slots. With length 5, (13-5)/2 = 4 stars go on each side, giving 4+5+4
    /// = 13. With length 6, 3 stars go on each side, giving 12, and the even length adds one more
    /// star on the right. Length 12 gets a single star on the right. Words of 13 or more characters
    /// are returned unchanged.
    /// </summary>
    string RellenaHuecos(string palabraO)
    {
        string resultado;
        string porRellena = "";
        resultado = "";
        // Integer division truncates toward zero. Lengths 12 to 14 give 0, and length 15 gives -1.
        IncMarcadorLetra = (13 - palabraO.Length) / 2;

        if (palabraO.Length < 12)
        {
            for (int nn = 0; nn < (13 - palabraO.Length) / 2; nn++)
            {
                porRellena = porRellena + "*";
            }
            resultado = porRellena + palabraO + porRellena;
            if (palabraO.Length % 2 == 0)
            {
                resultado = resultado + "*";
            }
        }
        else if (palabraO.Length > 12)
        {
            resultado = palabraO;
        }
        else
        {
            resultado = palabraO + "*";
        }
        return resultado;
    }

    public void ActualizaPalabra2Jv2(string palabraCartelOc)
    {
        palabraActualCartel = RellenaHuecos(palabraCartelOc);
        // Like ActualizaPalabraInGame, but it calls PonPalabraWin2J instead of
        // ActualizaStringCartel.
        ControlPalabraCartel2j.GetComponent<PonLetrasGenWin2jug>().PonPalabraWin2J(RellenaHuecos(palabraCartelOc));
    }

    public void ActualizaPalabraLetrasM()
    {
        ControlPalabraCartel2j.GetComponent<PonLetrasGenWin2jug>().ActualizaPalabraWinP();
    }

    /// <summary>
    /// Turns a position within the word into a slot on the board. After a 7-letter word the offset
    /// is 3, so position 0 becomes slot 3. It uses the offset from the most recent padding call.
    /// </summary>
    public void PonLetraCartelP(int PosMarcadorL, int LetraMP)
    {
        ControlPalabraCartel2j.GetComponent<PonLetrasGenWin2jug>().CreaLetraCartel2J(PosMarcadorL+IncMarcadorLetra, LetraMP);
    }
}
