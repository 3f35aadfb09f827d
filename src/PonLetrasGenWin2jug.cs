/*
 * Places a word on screen as letter objects, one per character, and can later send idle letters on
 * their way again. PonPalabraWin2J copies the matching letter prefab at each position's marker and
 * parents it under Papito2j. It gives each copy three target positions through its
 * MueveLetraPalabra2J, sets that mover to state 4, and then moves this component to state 1. In
 * state 1, setting SiActualizaPalabra makes the next frame call ActualizaPalabraWinP, which
 * restarts every letter whose mover is at state 0. QuitaPalabraWin2J destroys the letters.
 */
using UnityEngine;

public class PonLetrasGenWin2jug : MonoBehaviour
{
    public int EstadoEle;

    [SerializeField]
    private string PalabraWinF2j;

    [SerializeField]
    private GameObject[] objPFLetras2j;
    private GameObject[] objLetraF2j;
 [SerializeField]
    private Vector3[] PosIniLetras2j;
    [SerializeField]
    private GameObject[] PosActualMarcadorLetra;
    [SerializeField]
    private GameObject Papito2j;
    [SerializeField]
    private float[] TiempoDesplCart2j;

    [SerializeField]
    private float separaLetras2j;

    public bool SiActualizaPalabra;
    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
        // Letters are stored by their character position, so a word can have at most 13
        // characters.
        objLetraF2j = new GameObject[13];
        // The array is rebuilt here, so these positions replace any Inspector values.
        // PosIniLetras2j[2] becomes each letter's position 0 and PosIniLetras2j[1] its position 1.
        PosIniLetras2j = new Vector3[3];
        PosIniLetras2j[0] = new Vector3(20.0f, 8.0f, -14.0f);//la ref2 m
        PosIniLetras2j[1] = new Vector3(0.0f, 8.0f, -40.0f);//la ref1 m
        PosIniLetras2j[2] = new Vector3(0.0f, -30.0f, -45.0f);

        SiActualizaPalabra = false;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 1:
                // The flag is cleared after one pass, so each request checks the letters once.
                if (SiActualizaPalabra)
                {
                    ActualizaPalabraWinP();
                    SiActualizaPalabra = false;
                }
                break;

        }

    }

    public void PonPalabraWin2J(string palabraWin2j)
    {//incluye aparicion carteles
        // Replacing the array drops references to letters from an earlier call without destroying
        // them, so those letters stay in the scene unless QuitaPalabraWin2J ran first.
        objLetraF2j = new GameObject[13];
        PalabraWinF2j = palabraWin2j;
        for (int lind = 0; lind < palabraWin2j.Length; lind++)
        {
            // 'Ñ' uses prefab 26, and 'A' to 'Z' use the character code minus 65, so 'C' (67)
            // picks prefab 2. Any other character, such as a space, creates nothing and leaves a
            // null slot at that position.
            if (palabraWin2j[lind] == 'Ñ')
            {
                objLetraF2j[lind] = Instantiate(objPFLetras2j[26], PosActualMarcadorLetra[lind].transform.position, objPFLetras2j[26].transform.rotation);
                objLetraF2j[lind].transform.SetParent(Papito2j.transform);
                // Each letter starts at the marker for its position, and the same marker is also
                // its position 2.
                objLetraF2j[lind].transform.position = PosActualMarcadorLetra[lind].transform.position;
                objLetraF2j[lind].SetActive(true);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().PonPosMarcadeLetra(lind);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(0, PosIniLetras2j[2]);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(1, PosIniLetras2j[1]);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(2, PosActualMarcadorLetra[lind].transform.position);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().EstadoEle = 4;
            }
            else if (palabraWin2j[lind] >= 'A' && palabraWin2j[lind] <= 'Z')
            {
                objLetraF2j[lind] = Instantiate(objPFLetras2j[palabraWin2j[lind] - 65], PosActualMarcadorLetra[lind].transform.position, objPFLetras2j[palabraWin2j[lind] - 65].transform.rotation);
                objLetraF2j[lind].transform.SetParent(Papito2j.transform);
                objLetraF2j[lind].transform.position = PosActualMarcadorLetra[lind].transform.position;
                objLetraF2j[lind].SetActive(true);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().PonPosMarcadeLetra(lind);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(0, PosIniLetras2j[2]);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(1, PosIniLetras2j[1]);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(2, PosActualMarcadorLetra[lind].transform.position);
                objLetraF2j[lind].GetComponent<MueveLetraPalabra2J>().EstadoEle = 4;
            }
        }
        EstadoEle = 1;
    }
    public void ActualizaPalabraWinP()
    {
        for (int i = 0; i < objLetraF2j.Length; i++)
        {
            if (objLetraF2j[i] != null)
            {
                // Only letters whose mover is at state 0 are given new targets and
                // TiempoDesplCart2j[0] as travel time before being set to state 1. Letters in any
                // other state are left alone.
                if (objLetraF2j[i].GetComponent<MueveLetraPalabra2J>().EstadoEle == 0)
                {
                    objLetraF2j[i].GetComponent<MueveLetraPalabra2J>().PonPosMarcadeLetra(i);
                    objLetraF2j[i].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(0, PosIniLetras2j[2]);
                    objLetraF2j[i].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(1, PosIniLetras2j[1]);
                    objLetraF2j[i].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(2, PosActualMarcadorLetra[i].transform.position);
                    objLetraF2j[i].GetComponent<MueveLetraPalabra2J>().PonTiempoDespl(TiempoDesplCart2j[0]);
                    objLetraF2j[i].GetComponent<MueveLetraPalabra2J>().EstadoEle = 1;

                }
            }
        }
    }

    public void QuitaPalabraWin2J()
    {
        for (int i = 0; i < objLetraF2j.Length; i++)
        {
            if (objLetraF2j[i] != null)
            {
                // Unity compares destroyed objects equal to null once destruction completes at
                // frame end, so ActualizaPalabraWinP then skips these entries.
                Destroy(objLetraF2j[i]);
            }
        }
    }


    public void CreaLetraCartel2J(int posCartel, int CualLetraM)//funcion de prueba
    {
        // Letter indices 0 to 26 cover 'A' to 'Z' plus 'Ñ'. posCartel is not checked, so it must
        // be below 13 and within the marker array. Unlike PonPalabraWin2J, this spawns the letter
        // at PosIniLetras2j[1] and sets its mover straight to state 1.
        if (CualLetraM >= 0 && CualLetraM < 27) {
            objLetraF2j[posCartel] = Instantiate(objPFLetras2j[CualLetraM], PosIniLetras2j[1], objPFLetras2j[CualLetraM].transform.rotation);
            objLetraF2j[posCartel].SetActive(true);
            objLetraF2j[posCartel].transform.SetParent(Papito2j.transform);

            objLetraF2j[posCartel].GetComponent<MueveLetraPalabra2J>().PonPosMarcadeLetra(posCartel);
            objLetraF2j[posCartel].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(0, PosIniLetras2j[2]);
            objLetraF2j[posCartel].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(1, PosIniLetras2j[1]);
            objLetraF2j[posCartel].GetComponent<MueveLetraPalabra2J>().PonPosicionLetraM(2, PosActualMarcadorLetra[posCartel].transform.position);
            objLetraF2j[posCartel].GetComponent<MueveLetraPalabra2J>().EstadoEle = 1;
        }
    }

    public void ActualizaStringCartel(string strcartel)
    {
        // Only the stored text changes, and letters already placed are not rebuilt.
        PalabraWinF2j = strcartel;
    }
}
