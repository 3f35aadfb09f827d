/*
 * Displays the single player's name as a row of instantiated letter objects on a sign that slides
 * down from 80 units above its placed position. EstadoEle is advanced externally. State 2 starts
 * the slide-in, 6 waits TiempoDelpCartel, 3 builds the letters once, 5 slides the sign back up,
 * and 7 waits, destroys the letters and returns to 0. State 0 snaps the sign to the hidden spot
 * and rests in 1. The name comes from ControlJuego and is filtered and left-padded by
 * PasserNombrejug.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;

public class ManejaMarcadorNombre1J : MonoBehaviour {

    public int EstadoEle;
    [SerializeField] private GameObject OControlJuego;
    [SerializeField] private float VelocidadCartel;
    [SerializeField] private GameObject[] letrasNombreABC;
    [SerializeField] private GameObject[] letrasNombreP;//guardamos referencia ya que no todo son 2,puede que poongamos 3,4,5,6...
    [SerializeField] private GameObject[] posicionesletras;
    [SerializeField] private float TiempoDelpCartel;
    [SerializeField] private char[] StringLetras;
    [SerializeField] private string NombreJug1I;
    private Vector3   PosicionInicial, PosicionFinaApar;
    [SerializeField] private GameObject CartelPapito;
    private float segundero;

    void Start()
    {
        EstadoEle = 0;
        PosicionInicial=transform.position;
        PosicionFinaApar = PosicionInicial + new Vector3(0f, 80f, 0f);
        transform.position = PosicionFinaApar;

        // This value only fills the field here, because state 3 reads the name again before
        // drawing.
        NombreJug1I = OControlJuego.GetComponent<ControlJuego>().Nombre1Jug;

        segundero = 0f;
    }

    
    void Update()
    {
        switch (EstadoEle){
            case 0:
                //por si mueve la posición en el editor, aseguramos la posición final al inicio...
                transform.position = PosicionFinaApar;
                EstadoEle = 1;
                break;
            case 1:
                break;
            case 2:
                transform.DOMove(PosicionInicial, TiempoDelpCartel, false);
                EstadoEle = 6;
                segundero = 0f;
                break;
            case 3:
                NombreJug1I = PasserNombrejug(OControlJuego.GetComponent<ControlJuego>().Nombre1Jug);
                if (NombreJug1I.Length > 0)
                {
                    // Character position i uses slot i of both posicionesletras and letrasNombreP,
                    // so the padded name must not be longer than those arrays. A character with no
                    // match, such as a padding space, creates no letter.
                    for (int i = 0; i < NombreJug1I.Length; i++)
                    {
                        for(int j =0; j< StringLetras.Length-1; j++)
                        {
                            if (NombreJug1I[i] == StringLetras[j])
                            {
                                letrasNombreP[i] = Instantiate(letrasNombreABC[j], posicionesletras[i].transform.position, posicionesletras[i].transform.rotation);
                                letrasNombreP[i].transform.SetParent(CartelPapito.transform);
                            }
                        }
                        // Character code 209 is handled separately and uses the prefab at index
                        // 26.
                        if (NombreJug1I[i] == 209)
                        {
                            letrasNombreP[i] = Instantiate(letrasNombreABC[26], posicionesletras[i].transform.position, posicionesletras[i].transform.rotation);
                            letrasNombreP[i].transform.SetParent(CartelPapito.transform);
                        }
                    }
                }
                EstadoEle = 4;
                break;
            case 4:
                break;
            case 5:
                transform.DOMove(PosicionFinaApar, TiempoDelpCartel, false);
                EstadoEle = 7;
                segundero=0f;
                break;
            case 6:
                   segundero = segundero + Time.deltaTime;
                   if (segundero > TiempoDelpCartel)
                { EstadoEle = 3; }
                break;
            case 7:
                segundero = segundero + Time.deltaTime;
                if (segundero > TiempoDelpCartel)
                {
                    EstadoEle = 0;
                    destruyeTodo();
                }
                break;
        }
    }

    /// <summary>
    /// Destroys up to 13 created letters and skips empty slots, so letrasNombreP needs at least 13
    /// entries.
    /// </summary>
    private void destruyeTodo()
    {
        for(int i = 0; i < 13; i++)
        {
            if(letrasNombreP[i] != null)
            {
                Destroy(letrasNombreP[i]);
            }
        }

    }

    private string PasserNombrejug(string nombre)
    {
        string NombreJug = "";

        //centramos el texto si es menor de 12 carácteres
        if (nombre.Length < 12)
        {
            // Leading padding is (13 - length) / 2 spaces, so a 5-letter name gets 4 spaces and an
            // 11-letter name gets 1. No trailing padding is added.
            for (int i = 0; i < (13 - nombre.Length)/2; i++) { NombreJug = NombreJug + " "; };
        }
        //cerramos el centrado

        for (int i = 0; i < nombre.Length; i++)
        {
            if (nombre[i] == 209) { Debug.Log("L: " + nombre[i] + " - pos : " + (int)nombre[i] + " Ñ valor = " + (int)StringLetras[26] + " .");}
            // Uppercase A to Z pass through unchanged, accented uppercase vowels become plain
            // vowels, and Ñ is kept. Anything else, including lowercase letters and spaces, is
            // dropped.
            if (nombre[i] >= 'A' && nombre[i] <= 'Z')
            {
                NombreJug = NombreJug + nombre[i];
            }
            else
            {
                if (nombre[i] == 'Ñ') { NombreJug = NombreJug + "Ñ"; }
                if (nombre[i] == 'Á') { NombreJug = NombreJug + "A"; }
                if (nombre[i] == 'É') { NombreJug = NombreJug + "E"; }
                if (nombre[i] == 'Í') { NombreJug = NombreJug + "I"; }
                if (nombre[i] == 'Ó') { NombreJug = NombreJug + "O"; }
                if (nombre[i] == 'Ú') { NombreJug = NombreJug + "U"; }
            }
        }

        return NombreJug;
    }

}
