/*
 * Shows the hidden word from ControlJuego.PalabraOcultaG on a board of up to 13 slots. A '-' shows
 * the slot's dash from GuionesC, while A–Z and character code 209 instantiate letter prefabs at
 * posDetrasCam[0]. Each new letter is given its slot position and a timing value through
 * MueveLetraAcertada. In Update, state 2 slides the board in and state 6 rebuilds the letters once
 * that move ends. State 3 then places only the letters that changed, state 4 slides the board out
 * and state 5 clears it. MueveCASILLASvolteadas is repeatedly given 13 minus a word length.
 */
using UnityEngine;
using DG.Tweening;

public class ManejaCartelPalabraO : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private float velocidadCartel;
    [SerializeField] private GameObject[] GuionesC;
    [SerializeField] private Transform[] PosicionesCasillas;
    [SerializeField] private GameObject[] PF_Letras;
    [SerializeField] private Vector3[] posDetrasCam;
    [SerializeField] private GameObject ObjCasillasVol;
    [SerializeField] private GameObject[] InstanciasLetras;
    private Vector3 PosicionInicial;
    private Vector3 PosicionFinal;
    [SerializeField] private float TiempoDesplCartel;
    [SerializeField] private float TiempoDesplLetras;
    [SerializeField] private float retardoEntreLetras;
    private float segundero;
    [SerializeField] private string palabraAMostrar;
    [SerializeField] private string ultimapalabra;

    [SerializeField] private GameObject OControlJuego;
    [SerializeField] private GameObject PapitoLetras;
    private void Awake() {
        // Awake puts every slot at y = 12.6, keeping its x and z, before Start lays out the first
        // word.
        for (int i = 0; i < PosicionesCasillas.Length; i++)
        {
            PosicionesCasillas[i].position= new Vector3(PosicionesCasillas[i].position.x, 12.6f, PosicionesCasillas[i].position.z);
        }

    }
    // Start is called before the first frame update
    void Start()
    {
        segundero = 0.0f;
        PosicionInicial= this.transform.position;
        // The hidden position is 90 units above the scene placement. State 0 snaps the board
        // there, and state 2 moves it back to PosicionInicial.
        PosicionFinal= new Vector3(PosicionInicial.x, PosicionInicial.y+90, PosicionInicial.z);
        estadoEle= 0;
        // Thirteen dashes match the thirteen slots. GuionesC, PosicionesCasillas and
        // InstanciasLetras need at least as many entries as the longest word.
        palabraAMostrar= "-------------";
        ultimapalabra= palabraAMostrar;
        actualizaPalabraCartel(palabraAMostrar);
        ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(0);
    }

    // Update is called once per frame
    void Update()
    {
        // Re-read at the top of every frame, so each state works on the current word.
        palabraAMostrar= OControlJuego.GetComponent<ControlJuego>().PalabraOcultaG;
        switch (estadoEle)
        {
            case 0:
                this.transform.position= PosicionFinal;
                estadoEle=1;
                break;
            case 2:
                this.transform.DOMove(PosicionInicial, TiempoDesplCartel);
                estadoEle=6;
                segundero= 0.0f;
                palabraAMostrar= OControlJuego.GetComponent<ControlJuego>().PalabraOcultaG;
                break;
            case 6:
                segundero+= Time.deltaTime;
                if (segundero>TiempoDesplCartel)
                {
                    actualizaPalabraCartel2(palabraAMostrar);
                    ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(0);
                    // Uses the length of ultimapalabra before it is replaced on the next line,
                    // that is, the word held before this rebuild.
                    ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(13-ultimapalabra.Length);
                    ultimapalabra= palabraAMostrar;
                    RecolocaLetras();
                    estadoEle=3;
                }
                break;
            case 3:
                palabraAMostrar= OControlJuego.GetComponent<ControlJuego>().PalabraOcultaG;
                for (int i = 0; i < palabraAMostrar.Length; i++)
                {
                    // ultimapalabra must be at least as long as the current word; ReseteaCartel
                    // keeps the two aligned. For example, "--S--" against "-----" differs only at
                    // index 2, so only that dash hides and only that letter is placed.
                    if (ultimapalabra[i]!=palabraAMostrar[i])
                    {
                        GuionesC[i].SetActive (false);
                        PonLetra (palabraAMostrar[i],i);
                        InstanciasLetras[i].GetComponent<MueveLetraAcertada>().EstadoEle = 2;
                        InstanciasLetras[i].GetComponent<MueveLetraAcertada>().EstadoEle = 2;
                    }
                }
                ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(13-ultimapalabra.Length);
                // Storing the word means each change is placed once. On the next frame the strings
                // match and nothing is rebuilt.
                ultimapalabra= palabraAMostrar;
            break;
            case 4:
                this.transform.DOMove(PosicionFinal, TiempoDesplCartel);
                estadoEle=7;
                segundero= 0.0f;
                break;
            case 5:
                palabraAMostrar= OControlJuego.GetComponent<ControlJuego>().PalabraOcultaG;
                for (int i = 0; i < InstanciasLetras.Length; i++)
                {
                    if (InstanciasLetras[i]!=null)
                        Destroy (InstanciasLetras[i]);
                }
                for (int i = 0; i < GuionesC.Length; i++)
                {
                    GuionesC[i].SetActive (false);
                }
                ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(0);
                estadoEle= 0;
                break;
            case 7:
                segundero+= Time.deltaTime;
                if (segundero>TiempoDesplCartel)
                {
                    ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(0);
                    estadoEle=0;
                }
                break;
        }
    }
    public void actualizaPalabraCartel(string palabraCartel)
        {
        palabraAMostrar= palabraCartel;
        for (int i = 0; i < GuionesC.Length; i++)
        {
            GuionesC[i].SetActive(false);
        }
        for (int i = 0; i < InstanciasLetras.Length; i++)
        {
            Destroy(InstanciasLetras[i]);
        }
        // Characters other than '-', A–Z and code 209 leave their slot empty.
        for (int i = 0; i < palabraAMostrar.Length; i++)
        {
            if (palabraAMostrar[i]=='-')
            {
                GuionesC[i].SetActive(true);
            }
            else if((palabraAMostrar[i]>='A'&&palabraAMostrar[i]<='Z')||palabraAMostrar[i]==209)
            {
                GuionesC[i].SetActive (false);
                if (palabraAMostrar[i]==209)
                {
                    // Code 209 uses prefab 26, after the 26 prefabs for A–Z. Only this branch sets
                    // state 2 at creation; the A–Z branch leaves the letter's state as created.
                    InstanciasLetras[i]= Instantiate(PF_Letras[26], posDetrasCam[0], PosicionesCasillas[i].rotation);
                    InstanciasLetras[i].transform.SetParent(PapitoLetras.transform);
                    InstanciasLetras[i].GetComponent<MueveLetraAcertada>().ActualizaPosLetra(posDetrasCam[0],PosicionesCasillas[i].position);
                    // The value grows toward the left. With TiempoDesplLetras 1.0 and
                    // retardoEntreLetras 0.1, slot 0 gets 2.3 and slot 12 gets 1.1.
                    InstanciasLetras[i].GetComponent<MueveLetraAcertada>().ActualizaTiempoDespl(TiempoDesplLetras+(retardoEntreLetras*(13-i)));
                    InstanciasLetras[i].GetComponent<MueveLetraAcertada>().EstadoEle = 2;
                }
                else
                {
                    // 'A' is 65, so 'A' maps to prefab 0 and 'Z' to prefab 25.
                    InstanciasLetras[i]= Instantiate(PF_Letras[palabraAMostrar[i]-65], posDetrasCam[0], PosicionesCasillas[i].rotation);
                    InstanciasLetras[i].transform.SetParent(PapitoLetras.transform);
                    InstanciasLetras[i].GetComponent<MueveLetraAcertada>().ActualizaPosLetra(posDetrasCam[0],PosicionesCasillas[i].position);
                    InstanciasLetras[i].GetComponent<MueveLetraAcertada>().ActualizaTiempoDespl(TiempoDesplLetras+(retardoEntreLetras*(13-i)));
                }

            }
        }
    }
    /// <summary>
    /// Leaves '-' positions untouched and rebuilds every other slot in state 1. RecolocaLetras,
    /// called right after it in state 6, moves them to state 2.
    /// </summary>
    public void actualizaPalabraCartel2(string palabraCartel)
    {
        for (int i = 0; i < palabraCartel.Length; i++)
        {
            if (palabraCartel[i]!='-')
            {
                if (InstanciasLetras[i]!=null)
                    Destroy(InstanciasLetras[i]);
                GuionesC[i].SetActive(false);
                if (palabraCartel[i]==209)
                    InstanciasLetras[i]= Instantiate(PF_Letras[26], posDetrasCam[0], PosicionesCasillas[i].rotation);
                else
                    InstanciasLetras[i]= Instantiate(PF_Letras[palabraCartel[i]-65], posDetrasCam[0], PosicionesCasillas[i].rotation);
                InstanciasLetras[i].SetActive(true);
                InstanciasLetras[i].transform.SetParent(PapitoLetras.transform);
                InstanciasLetras[i].GetComponent<MueveLetraAcertada>().ActualizaPosLetra(posDetrasCam[0],PosicionesCasillas[i].position);
                InstanciasLetras[i].GetComponent<MueveLetraAcertada>().ActualizaTiempoDespl(TiempoDesplLetras+(retardoEntreLetras*(13-i)));
                InstanciasLetras[i].GetComponent<MueveLetraAcertada>().EstadoEle = 1;
            }
        }
    }
    /// <summary>
    /// Existing letters go to state 2. Empty slots inside the word's length show a dash, and slots
    /// beyond it are left as they are.
    /// </summary>
    public void RecolocaLetras()
    {
        for (int i = 0; i < InstanciasLetras.Length; i++)
        {
            if (InstanciasLetras[i]!=null)
                InstanciasLetras[i].GetComponent<MueveLetraAcertada>().EstadoEle = 2;
            else
            {
                if (i<palabraAMostrar.Length)
                    GuionesC[i].SetActive(true);
            }
                
        }
        ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(13-palabraAMostrar.Length);
    }
    /// <summary>
    /// Replaces whatever letter the slot held and builds the new one as actualizaPalabraCartel2
    /// does, but sets state 2 at once.
    /// </summary>
    public void PonLetra (char LetraC, int PosCartel)
    {
        if (InstanciasLetras[PosCartel]!=null)
                Destroy(InstanciasLetras[PosCartel]);
            
        GuionesC[PosCartel].SetActive(false);
        if (LetraC==209)
            InstanciasLetras[PosCartel]= Instantiate(PF_Letras[26], posDetrasCam[0], PosicionesCasillas[PosCartel].rotation);
        else
            InstanciasLetras[PosCartel]= Instantiate(PF_Letras[LetraC-65], posDetrasCam[0], PosicionesCasillas[PosCartel].rotation);
        InstanciasLetras[PosCartel].SetActive(true);
        InstanciasLetras[PosCartel].transform.SetParent(PapitoLetras.transform);
        InstanciasLetras[PosCartel].GetComponent<MueveLetraAcertada>().ActualizaPosLetra(posDetrasCam[0],PosicionesCasillas[PosCartel].position);
        InstanciasLetras[PosCartel].GetComponent<MueveLetraAcertada>().ActualizaTiempoDespl(TiempoDesplLetras+(retardoEntreLetras*(13-PosCartel)));
        InstanciasLetras[PosCartel].GetComponent<MueveLetraAcertada>().EstadoEle = 2;
    }
    /// <summary>
    /// Builds a dash string of the given length and stores it as ultimapalabra, so state 3 compares
    /// against all dashes. For example, 5 gives "-----" and a count of 8. Dash objects are not
    /// shown or hidden here.
    /// </summary>
    public void ReseteaCartel(int longPalabra)
    {
        for (int i = 0; i < InstanciasLetras.Length; i++)
        {
            if (InstanciasLetras[i]!=null)
                Destroy(InstanciasLetras[i]);
        }
        palabraAMostrar= "";
        for (int i = 0; i < longPalabra; i++)
        {
            palabraAMostrar+= "-";
        }
        ultimapalabra= palabraAMostrar;
        ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(0);
        ObjCasillasVol.GetComponent<MueveCASILLASvolteadas>().actualizaCasillaVol(13-ultimapalabra.Length);
    }
}
