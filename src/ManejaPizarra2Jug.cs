/*
 * Holds the text lines of a two-player board, which are blank at start and filled by
 * ActualizaTextosPizarra2Jug.
 */
using UnityEngine;
using TMPro;

public class ManejaPizarra2Jug : MonoBehaviour {

    public int estadoEle;

    [SerializeField] private TextMeshPro[] refTextosPizarra;

    void Start()
    {
        for (int i = 0; i < refTextosPizarra.Length; i++) { refTextosPizarra[i].text = ""; }
        estadoEle = 0;
    }

    public void ActualizaTextosPizarra2Jug(string[] LineatextosPizarra)
    {
        // Loops over the incoming lines, so a caller must not pass more lines than there are text
        // fields.
        for(int i = 0; i < LineatextosPizarra.Length; i++)
        {
            refTextosPizarra[i].text = LineatextosPizarra[i];
        }
    }
}
