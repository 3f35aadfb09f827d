using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the lines for three boards, the centre board and one under each player's bag, from text
/// tables in two languages. It then pushes them to the board scripts.
/// </summary>
public class ControlPizarrasGen2jug : MonoBehaviour
{
    [SerializeField]
    private GameObject[] objPizarras;  //  0 central, 1 y 2 bote 1 y 2 para los nombres
        
    [SerializeField]
    private string[] lineasPizarraCentral;  //  PALABRAS PIZZARRA central
    
    [SerializeField]
    private string[] lineasPizarraBote1;     //  NOMBRE del nino 1    
    
    [SerializeField]
    private string[] lineasPizarraBote2;     //  NOMBRE del nino 2

    [SerializeField]
    private int inc_idioma;

    #region textosPrecargadosPIZARRA

    /// <summary>
    /// Each table has 18 entries: 0..7 for the centre, 8..12 for bag 1 and 13..17 for bag 2.
    /// Pasatextos depends on this layout.
    /// </summary>
    private string[] lineasPizarras_ES01 = {"BIENVENIDOS A", "AHORCADO 3D", "HANGEDMAN 3D", "***", "", "", "", "", "JUGADOR 1", "", "", "", "", "JUGADOR 2", "", "", "", ""};
    private string[] lineasPizarras_EN01 = { "WELCOME TO", "HANGEDMAN 3D", "AHORCADO 3D", "***", "", "", "", "", "PLAYER 1", "", "", "", "", "PLAYER 2", "", "", "", ""};

    private string[] lineasPizarras_ES02 = {"COMIENZA", "AHORCADO 3D", "", "", "", "", "", "", "JUGADOR 1", "", "", "", "", "JUGADOR 2", "", "", "", ""};
    private string[] lineasPizarras_EN02 = { "HANGEDMAN 3D", "STARTS", "", "", "", "", "", "", "PLAYER 1", "", "", "", "", "PLAYER 2", "", "", "", ""};

    private string[] lineasPizarras_ES03 = {"COMIENZA", "AHORCADO 3D", "SORTEANDO TURNO", "", "", "", "", "", "JUGADOR 1", "", "SORTEANDO", "TURNO", "", "JUGADOR 2", "", "SORTEANDO", "TURNO", ""};
    private string[] lineasPizarras_EN03 = { "HANGEDMAN 3D", "STARTS", "DRAWING A TURN", "", "", "", "", "", "PLAYER 1", "", "DRAWING", "A TURN", "", "PLAYER 2", "", "DRAWING", "A TURN", ""};

    //  Turno j1 , Esperando letra.. (no seleccionada)
    private string[] lineasPizarras_ES04 = {"AHORCADO 3D", "EN CURSO...", "TURNO JUGADOR:", "", "ELIGE UNA LETRA...", "", "", "", "JUGADOR 1" , "", "TURNO", "JUGADOR", "", "JUGADOR 2", "","TURNO", "JUGADOR",""};
    private string[] lineasPizarras_EN04 = { "HANGEDMAN 3D", "IN PROGRESS...", "PLAYER'S TURN:", "", "CHOOSE A LETTER...", "", "", "", "PLAYER 1", "", "TURN", "PLAYER", "", "PLAYER 2", "", "TURN", "PLAYER", ""};

    //  FALLO letra fallada cambio de turno!!
    private string[] lineasPizarras_ES05 = {"AHORCADO 3D", "EN CURSO...", "TURNO JUGADOR:", "", "FALLÓ", "(  *    *  )", "(     *     )","(/****\\)", "JUGADOR 1", "", "", "FALLÓ", "CAMBIO TURNO", "JUGADOR 2", "", "", "FALLÓ", "CAMBIO TURNO" };
    private string[] lineasPizarras_EN05 = { "HANGEDMAN 3D", "IN PROGRESS...", "PLAYER'S TURN:", "", "FAILED", "(  *    *  )", "(     *     )", "(/****\\)", "PLAYER 1", "", "", "FAILED", "TURN CHANGE", "PLAYER 2", "", "", "FAILED", "TURN CHANGE" };

    //  CAMBIO DE TURNO
    private string[] lineasPizarras_ES06 = {"AHORCADO 3D", "EN CURSO...", "CAMBIO DE TURNO", "AHORA TURNO DE ", "", "", "", "", "JUGADOR 1", "", "", "", "CAMBIO TURNO", "JUGADOR 2", "","", "", "CAMBIO TURNO"};
    private string[] lineasPizarras_EN06 = {"HANGEDMAN 3D", "IN PROGRESS...", "TURN CHANGE", "NOW IT'S TIME TO", "", "", "", "", "PLAYER 1" , "", "", "", "TURN CHANGE", "PLAYER 2","","", "", "TURN CHANGE"};

    #endregion

    /// <summary>
    /// Used as an index into TextosModVarios, so 0 means the first player's name and 1 the
    /// second's.
    /// </summary>
    private int turnoActualJugador;       //  JUGADOR QUE TIENE TURNO...
    
    [SerializeField]
    private string[] TextosModVarios;  //  NOMBRE 1 NOMBRE 2 Y CAMBIO TURNO # JUGADOR EN LA POSICIÓN PARA MODIFICAR EN MITAD DE JUEGO...

    // --------------------------------------------------------------------------
    // INICIALIZACIÓN DEL JUEGO
    private void Start()
    {
        // The sizes 8 and 5 must match the splits at offsets 8 and 13 in Pasatextos, which need
        // tables of 18 entries.
        lineasPizarraCentral = new string[8];   //  PIZARRA CENTRAL CON 1 TITULO Y 7 LINEAS 
        lineasPizarraBote1 = new string[5];    //  PIZARRA UNDERBAG CON 1 TITULO Y 4 LINEAS
        lineasPizarraBote2 = new string[5];

        TextosModVarios = new string[8]; // NOMBRE 1 NOMBRE 2 Y CAMBIO TURNO # JUGADOR EN LA POSICIÓN PARA MODIFICAR EN MITAD DE JUEGO...

        //  BORRAMOS LAS PIZARRAS DE INFORMACIÓN
        for (int i = 0; i < lineasPizarraBote1.Length; i++)   //  CONTROLAMOS CON LA FUNCIÓN BLANCOS EN VEZ DE NULO..
        {
            lineasPizarraBote1[i] = "";
            lineasPizarraBote2[i] = "";
        }
        for (int i = 0; i < lineasPizarraCentral.Length; i++)
        {
            lineasPizarraCentral[i] = "";
        }
}

    // --------------------------------------------------------------------------
    // UPDATE (FUNCIONAMIENTO DEL PROGRAMA) YA NO NECESITO UPDATE NO FUNCIONA POR UPDATE..
    private void Update()
    {
    }

    public void Actualiza_idioma(int idiomaG)
    {
        inc_idioma = idiomaG;
    }
    

    public void Actualiza_nombrejug(string nombre1j, string nombre2j, int turnojug)
    {
        TextosModVarios[0] = nombre1j;
        TextosModVarios[1] = nombre2j;
        turnoActualJugador = turnojug;
    }

    public void Actualiza_Pizarras2j(int cualMensaje)
    {   
        //   a los scripts gestores de las pizarras les pasamos los decidiendo que frase imprimir en cada caso
        //   cada pizarra tiene un titulo y varias lineas editables

        switch (cualMensaje)
        {
            case 0:  //  Estado carga el juego
                
                // Any value other than 0 chooses the English tables.
                if (inc_idioma == 0)
                    Pasatextos(lineasPizarras_ES01);
                else
                    Pasatextos(lineasPizarras_EN01);

                break;

            case 1:  // sorteado turno
                
                if (inc_idioma == 0)
                    Pasatextos(lineasPizarras_ES02);
                else
                    Pasatextos(lineasPizarras_EN02);

                // Entry 1 of each bag board is overwritten with the player's name after the table
                // is copied, so the copy has to come first.
                lineasPizarraBote1[1] = TextosModVarios[0];
                lineasPizarraBote2[1] = TextosModVarios[1];                

                break;

            case 2:  // comienza el juego
                if (inc_idioma == 0)
                    Pasatextos(lineasPizarras_ES03);
                else
                    Pasatextos(lineasPizarras_EN03);

                break;

            case 3:  //  turno de jugador, elige letra              

                if (inc_idioma == 0)
                    Pasatextos(lineasPizarras_ES04);
                else
                    Pasatextos(lineasPizarras_EN04);

                lineasPizarraBote1[1] = TextosModVarios[0];
                lineasPizarraBote2[1] = TextosModVarios[1];
                // The active player's name is written on both bag boards and on centre line 3.
                lineasPizarraBote1[4] = TextosModVarios[turnoActualJugador];
                lineasPizarraBote2[4] = TextosModVarios[turnoActualJugador];
                lineasPizarraCentral[3] = TextosModVarios[turnoActualJugador];

                break;

            case 4:  //  fallo letra elige otra

                if (inc_idioma == 0)
                    Pasatextos(lineasPizarras_ES05);
                else
                    Pasatextos(lineasPizarras_EN05);

                lineasPizarraBote1[1] = TextosModVarios[0];
                lineasPizarraBote2[1] = TextosModVarios[1];
                lineasPizarraBote1[2] = TextosModVarios[turnoActualJugador];
                lineasPizarraBote2[2] = TextosModVarios[turnoActualJugador];
                lineasPizarraCentral[3] = TextosModVarios[turnoActualJugador];

                break;

            case 5:  //   acierto siguiente turno                                                  
                
                // Board state 32, the second player's miss, sends this one, so it shows the miss
                // tables as message 4 does for the first player.
                if (inc_idioma == 0)
                    Pasatextos(lineasPizarras_ES05);
                else
                    Pasatextos(lineasPizarras_EN05);

                lineasPizarraBote1[1] = TextosModVarios[0];
                lineasPizarraBote2[1] = TextosModVarios[1];  
                lineasPizarraBote1[2] = TextosModVarios[turnoActualJugador];
                lineasPizarraBote2[2] = TextosModVarios[turnoActualJugador];
                lineasPizarraCentral[3] = TextosModVarios[turnoActualJugador];

                break;

            case 6:  //  cambio de turno

                if (inc_idioma == 0)
                    Pasatextos(lineasPizarras_ES06);
                else
                    Pasatextos(lineasPizarras_EN06);

                lineasPizarraBote1[1] = TextosModVarios[0];
                lineasPizarraBote2[1] = TextosModVarios[1];
                // For a turn change, the active name goes on centre line 4, right after "now it's
                // time to".
                lineasPizarraCentral[4] = TextosModVarios[turnoActualJugador];

                break;
        }

        //  informamos de las cosas a las pizarras => es lo último que hacemos, llamada a funcionamiento
        //  PIZARRAS
        //  0 central, 1 y 2 bote 1 y 2 para los nombres
        objPizarras[0].GetComponent<ManejaPizarra2Jug>().ActualizaTextosPizarra2Jug(lineasPizarraCentral);
        objPizarras[1].GetComponent<ManejaPizarrasBote>().ActualizaPizarraBote(lineasPizarraBote1);
        objPizarras[2].GetComponent<ManejaPizarrasBote>().ActualizaPizarraBote(lineasPizarraBote2);

    }

    /// <summary>
    /// Copies one 18-entry table into the three line arrays. textosF must have at least 18 entries,
    /// or the bag loop goes out of range.
    /// </summary>
    public void Pasatextos(string[] textosF)
    {
        //  guardamos los textos
        for (int i = 0; i < lineasPizarraCentral.Length; i++)   //  CONTROLAMOS CON LA FUNCIÓN BLANCOS EN VEZ DE NULO..
            lineasPizarraCentral[i] = textosF[i];

        for (int i = 0; i < lineasPizarraBote1.Length; i++)   //  CONTROLAMOS CON LA FUNCIÓN BLANCOS EN VEZ DE NULO..
        {
            lineasPizarraBote1[i] = textosF[i + 8];
            lineasPizarraBote2[i] = textosF[i + 13];
        }
    }
}
