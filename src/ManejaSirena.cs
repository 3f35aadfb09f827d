/*
 * Flashes a siren by swapping objSirenas[0] and [1] on and off while a rotation component on
 * objSirenas[2] runs. Setting estadoEle to 1 starts the sequence, and state 2 alternates the pair
 * every tiempoIntermSirena seconds. When tipoSirena is 0, it stops after tiempoSirena seconds; any
 * other value restarts the timer and keeps flashing. Setting 3 stops the flashing.
 */
using UnityEngine;
using DG.Tweening;


public class ManejaSirena : MonoBehaviour
{
    public int estadoEle;
    [SerializeField]
    private GameObject[] objSirenas;// 0 la luz apagada, 1 la luz, 2 cuerpo cubierta abajo
    public float tiempoSirena, tiempoIntermSirena;
    [SerializeField]
    private int tipoSirena;// 0 por tiempoSirena sin girar, 1 por tiempoSirena y girando. 
    private float segundero;
    private bool QuitaYPon;

    void Start(){
    	estadoEle = 0;
    	segundero = 0f;
    	objSirenas[0].SetActive(false);
    	objSirenas[1].SetActive(true);
    	objSirenas[2].SetActive(true);
    	objSirenas[2].GetComponent<MueveSirenaRotando>().EstadoEle = 0;
    }


    void Update()
    {
        switch (estadoEle){
        case 1:
            objSirenas[0].SetActive(true);
            objSirenas[1].SetActive(false);
            // QuitaYPon records which object of the pair is shown (true means [0]), so state 2
            // swaps them only when the phase changes, not on every frame.
            QuitaYPon = true;
            objSirenas[2].GetComponent<MueveSirenaRotando>().EstadoEle = 1;
            segundero = 0f;
            estadoEle = 2;
        	break;

        case 2:
            segundero += Time.deltaTime;
            if(segundero > tiempoSirena){
            	
            	if(tipoSirena == 0){
            		objSirenas[2].GetComponent<MueveSirenaRotando>().EstadoEle = 3;
            		objSirenas[0].SetActive(false);
            		objSirenas[1].SetActive(true);
            		estadoEle = 0;
            	}
            	else
            		segundero = 0f;
            }
            else{
            	// With tiempoIntermSirena 0.25 the period is 0.5. At segundero 0.3, 0.3 % 0.5 is
            	// above 0.25, so [0] is shown; at 0.1, [1] is shown. Because the first phase shows
            	// [1], the [0] that state 1 set lasts only one frame.
            	if(segundero % (tiempoIntermSirena*2) > tiempoIntermSirena){
            		if(!QuitaYPon){
            			QuitaYPon = true;
            			objSirenas[0].SetActive(true);
            			objSirenas[1].SetActive(false);
            		}
            	}
            	else{
            		if(QuitaYPon){
            			QuitaYPon = false;
            			objSirenas[0].SetActive(false);
            			objSirenas[1].SetActive(true);
            		}	
            	}
            }
            break;

        case 3:
            objSirenas[0].SetActive(false);
            objSirenas[1].SetActive(true);
            objSirenas[2].GetComponent<MueveSirenaRotando>().EstadoEle = 3;
            estadoEle = 0;
        	break;
    	}
    }
}
