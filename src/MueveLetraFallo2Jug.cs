using UnityEngine;
using DG.Tweening;

/// <summary>
/// Missed letter for two players. Index 0 is home, set automatically; 1 and 2 are the start and end
/// of the slide and come from ActualizaPosicionFallo.
/// </summary>
public class MueveLetraFallo2Jug : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] Vector3[] PosicionesLetrasFallo; //La primera posición es la inicial, en esta las letras estarán siempre antes de moverse, las demás son donde se mover+a la letra cuando fallen.
    [SerializeField] public float TiempoDesplLetras;
    float segundero;

    /*ESTADOS: (el metodo de cuando fallan los jugadores hará que se pase de inicial a 0 hasta 6
      0. Inicial     1.PonPosIni    2.EmpiezaMov    3.Moviendose    4.FinalizaMov1   5.FinalizoMov2    6. FinalizadoMovmientoTodo
    */
   void Awake()
   {
        estadoEle=0;
        // This replaces the inspector array with exactly three entries, so posicionF must be 0 to
        // 2.
        PosicionesLetrasFallo= new Vector3[3];
        PosicionesLetrasFallo[0]= transform.position; //La posicion inicial de las letras se pone automaticamente
        segundero=0f;
   }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {   
        switch (estadoEle)
        {
            case 1:
                
                transform.position =PosicionesLetrasFallo[1];
                estadoEle=2;
            break;

            case 3:
               
               // The letter is put back at the start position before the tween, in case it was
               // moved after state 1.
               transform.position =PosicionesLetrasFallo[1];
               transform.DOMove(PosicionesLetrasFallo[2],TiempoDesplLetras);
               segundero=0f;
               estadoEle=4;
            break;

            case 4:
                segundero+=Time.deltaTime;
                if(segundero>TiempoDesplLetras){
                    estadoEle=5;
                }
            break;

            case 6:
               
                transform.position =PosicionesLetrasFallo[0];
                estadoEle=0;
            break;
        }
    }

    public void ActualizaPosicionFallo(int posicionF, Vector3 posActualizada){
        PosicionesLetrasFallo[posicionF]=posActualizada;
    }
}
