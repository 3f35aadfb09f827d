/*
 * Shows a player's name on the two-player sign as letter objects that grow in with a DOTween
 * scale. Actualiza_nombre is the entry point: it clears the old letters, filters the name, pads it
 * with asterisks to centre it, stores the result in NombreJug2Jug and sets EstadoEle to 1. Update
 * then builds the letters on the next frame and rests in 2. Setting EstadoEle to 3 clears
 * everything and returns to 0.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;

public class ManejaMarcadorNombre2J : MonoBehaviour {

    public int EstadoEle;
    public string NombreJug2Jug;
    [SerializeField] private int NumJugador;
    [SerializeField] private GameObject[] letrasNombreABC;
    [SerializeField] private GameObject[] letrasNombreP;//guardamos referencia ya que no todo son 2,puede que poongamos 3,4,5,6...
    [SerializeField] private GameObject[] posicionesletras;
    [SerializeField] private GameObject[] posicionesletrasF;
    [SerializeField] private char[] StringLetras;
    [SerializeField] private GameObject CartelPapito;
    private string stringAsteriscos;

    [SerializeField] private float TiempoDesplLetras;

    void Start()
    {
        EstadoEle = 0;
        NombreJug2Jug = "";
        stringAsteriscos = "";
        // Copies references, so each posicionesletrasF entry points at the same GameObject as its
        // posicionesletras entry. Moving one therefore moves the other. posicionesletrasF must be
        // at least as long as posicionesletras.
        for (int i = 0; i < posicionesletras.Length; i++) { posicionesletrasF[i] = posicionesletras[i]; }
    }

    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                break;
            case 1:
                if (NombreJug2Jug.Length > 0)
                {
                    for (int i = 0; i < NombreJug2Jug.Length; i++)
                    {
                        // A character found at index j of StringLetras creates a copy of
                        // letrasNombreABC[j] in slot i. The object already in that slot is
                        // destroyed first, so redraws do not stack. Each new letter starts at
                        // scale (1,1,4) and grows to (1.75,3.7,4) over TiempoDesplLetras.
                        for (int j = 0; j < StringLetras.Length; j++)
                        {
                            if (NombreJug2Jug[i] == StringLetras[j])
                            {
                                Destroy(letrasNombreP[i]);
                                letrasNombreP[i] = Instantiate(letrasNombreABC[j], new Vector3(posicionesletras[i].transform.position.x, 1.6f, -21.25f), letrasNombreABC[j].transform.rotation);
                                letrasNombreP[i].transform.SetParent(CartelPapito.transform);

                                posicionesletrasF[i].transform.position = new Vector3(posicionesletras[i].transform.position.x, 1.6f, -21.25f);

                                letrasNombreP[i].transform.localScale = new Vector3(1f, 1f, 4f);
                                letrasNombreP[i].transform.DOScale(new Vector3(1.75f, 3.7f, 4f), TiempoDesplLetras);
                            }
                            else if (NombreJug2Jug[i] == 209) //caso concatenado: todo el rato unos problemillas con la Ñ 
                                                                 {
                                 Destroy(letrasNombreP[i]);
                                letrasNombreP[i] = Instantiate(letrasNombreABC[26], new Vector3(posicionesletras[i].transform.position.x, 1.6f, -21.25f), letrasNombreABC[26].transform.rotation);
                                letrasNombreP[i].transform.SetParent(CartelPapito.transform);
                                posicionesletrasF[i].transform.position = new Vector3(posicionesletras[i].transform.position.x, 1.6f, -21.25f);

                                letrasNombreP[i].transform.localScale = new Vector3(1f, 1f, 4f);
                                letrasNombreP[i].transform.DOScale(new Vector3(1.75f, 3.7f, 4f), TiempoDesplLetras);
                            }
                        }
                    }
                }
                EstadoEle = 2;
                break;
            case 2:
                break;
            case 3:
                destruyeTodo();
                EstadoEle = 0;
                break;
        }
    }

    /// <summary>
    /// Also empties NombreJug2Jug, so a later state 1 builds nothing. The loop needs letrasNombreP
    /// to hold at least 13 slots.
    /// </summary>
    private void destruyeTodo()
    {
        NombreJug2Jug = "";
        for(int i = 0;i < 13; i++)
        {
                Destroy(letrasNombreP[i]);
        }
    }

    public void Actualiza_nombre(string NombreJug)
    {
        destruyeTodo();

        NombreJug = PasserNombrejug(NombreJug);

        int numeroAsteriscos = 0;

        stringAsteriscos = "";
        NombreJug2Jug = "";
        //centramos el texto si es menor de 12 carácteres
        if (NombreJug.Length > 11)
        {
            //centrar
            if (NombreJug.Length > 12)
            {
                // Names longer than 12 characters are used without padding.
                NombreJug2Jug = NombreJug;
            }
            else
            {
                // A 12-character name gets one trailing asterisk, which brings it to 13
                // characters.
                NombreJug2Jug = NombreJug + "*";
            }
        }
        else
        {
            // Shorter names get (13 - length) / 2 asterisks on each side. A 5-letter name gets 4
            // on each side for 13 characters in total, and a 6-letter name gets 3 on each side for
            // 12.
            numeroAsteriscos = (13 - NombreJug.Length) / 2;
            for (int i = 0; i < numeroAsteriscos; i++) { stringAsteriscos = stringAsteriscos + "*"; };
            NombreJug2Jug = stringAsteriscos + NombreJug + stringAsteriscos;
        }
        //cerramos el centrado

        EstadoEle = 1;
    }
    /// <summary>
    /// Applies the same filter as the single-player sign but adds no padding. Uppercase A to Z are
    /// kept, accented uppercase vowels are flattened, Ñ is kept, and everything else is dropped.
    /// </summary>
    private string PasserNombrejug(string nombre)
    {
        string NombreJug = "";

        for (int i = 0; i<nombre.Length; i++)
        {
            if (nombre[i] == 209) { Debug.Log("L: " + nombre[i] + " - pos : " + (int)nombre[i] + " Ñ valor = " + (int)StringLetras[26] + " .");}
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
