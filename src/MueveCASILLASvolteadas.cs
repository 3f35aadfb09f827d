/*
 * Shows, for each index of two parallel arrays, either the turned tile or the plain tile. Start
 * shows every tile as plain. actualizaCasillaVol turns the first tiles, or shows all of them plain
 * again when the count is 0.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCASILLASvolteadas : MonoBehaviour
{
    //==========================
    [SerializeField] private GameObject[]  CASILLASVolteada;
    [SerializeField] private GameObject[]  CASILLASSin;
    //============================

    // Start is called before the first frame update
    void Start()
    {
        for(int i=0;i<CASILLASVolteada.Length;i++)
        {
          CASILLASVolteada[i].SetActive(false);
          CASILLASSin[i].SetActive(true);

        }
    }
    //==========================
      public void actualizaCasillaVol(int cuantas)
      {
        if(cuantas==0)
        {
          for(int i=0;i<CASILLASVolteada.Length;i++)
          {
            CASILLASVolteada[i].SetActive(false);
            CASILLASSin[i].SetActive(true);
          }
        }else
        {
        // Only indexes below cuantas change, so tiles turned earlier stay turned. cuantas must not
        // exceed the length of either array.
        for(int i=0;i<cuantas;i++)
        {
          CASILLASVolteada[i].SetActive(true);
          CASILLASSin[i].SetActive(false);
        }
      }
    }
    //==========================

}
