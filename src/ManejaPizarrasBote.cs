/*
 * Clears every line of a board in Awake and later overwrites all of them at once from a string
 * array.
 */
using UnityEngine;
using TMPro;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;

public class ManejaPizarrasBote : MonoBehaviour
{
   [SerializeField] private TextMeshPro[] TextosLineaPizarra;

    void Awake()
    {
        for(int i = 0; i < TextosLineaPizarra.Length; i++)
        {
            TextosLineaPizarra[i].text = ""; 
        }
    }

    public void ActualizaPizarraBote(string[] textlineas)
    {
        // Loops over its own fields, so textlineas needs at least as many entries as there are
        // fields.
        for(int i = 0; i< TextosLineaPizarra.Length; i++)
        {
            TextosLineaPizarra[i].text = textlineas[i];
        }
    }
}
