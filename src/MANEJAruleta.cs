/*
 * Moves this object between a hidden spot 100 units above and a fixed spot at (0, 9.5, -15), using
 * a per-frame state machine in EstadoEle. Setting EstadoEle to 1 tweens the object down and waits
 * out the tween plus half a second. It then starts the FlechaRuleta component, plays sound 14,
 * waits TiempoGiroFlecha and gives the arrow one of two outcomes. Setting 4 tweens the object back
 * up and resets the arrow to 0.
 */
using System;
using UnityEngine;
using DG.Tweening;



public class MANEJAruleta : MonoBehaviour
{
	public int EstadoEle;
	private Vector3 PosiIni, PosiArr;
	[SerializeField]
	private float TiempoDesplRul, TiempoGiroFlecha;
	private float segundero;
	[SerializeField]
	private GameObject FlechaRuleta, objMIXGeneral;
	

	// Start is called before the first frame update
	void Start()
	{
		PosiIni = new Vector3(0,9.5f,-15f);
		PosiArr = PosiIni + new Vector3(0,100,0);
		segundero =  0f;
		transform.position = PosiArr;
		EstadoEle = 0;
	}

	void Update()
    {
    	switch (EstadoEle){
    	//Aparece Ruleta
    		case 1:
    			// DOMove runs on its own once started, so state 2 counts the same TiempoDesplRul
    			// with segundero to know when the tween has finished.
    			transform.DOMove(PosiIni,TiempoDesplRul).SetEase(Ease.InOutSine);
    			segundero =  0f;
    			EstadoEle = 2;
    		break;
    	//Tiempo de Ruleta	
    		case 2:
    			segundero += Time.deltaTime;
				if(segundero>TiempoDesplRul){
					segundero =  0f;
					EstadoEle = 3;
				}
    		break;
    	//Par para Retardo Flecha	
    		case 3:
    			segundero += Time.deltaTime;
				if(segundero>0.5f){
					FlechaRuleta.GetComponent<MueveFLECHAruleta>().EstadoEle = 1;
					segundero =  0f;
					EstadoEle = 6;
					objMIXGeneral.GetComponent<ManejaSoundMIX>().PlaySonido(14);
				}
    		break;

    		case 4:
    			transform.DOMove(PosiArr,TiempoDesplRul).SetEase(Ease.InOutSine);
    			segundero =  0f;
    			EstadoEle = 5;
    		break;


    		case 5:
    			segundero += Time.deltaTime;
				if(segundero>TiempoDesplRul){
					transform.position = PosiArr;
					FlechaRuleta.GetComponent<MueveFLECHAruleta>().EstadoEle = 0;
					EstadoEle = 0;
				}
    		break;
    	//Tiempo de Flecha	
    		case 6:
				segundero += Time.deltaTime;
				if(segundero>TiempoGiroFlecha){
					// Integer Random.Range(0,20) gives 0 to 19, and ten of those twenty values
					// choose state 7, so each outcome has even odds.
					if(UnityEngine.Random.Range(0,20)<10){
						EstadoEle = 7;
						FlechaRuleta.GetComponent<MueveFLECHAruleta>().EstadoEle = 2;
					}
					else{
						EstadoEle = 8;
						FlechaRuleta.GetComponent<MueveFLECHAruleta>().EstadoEle = 4;
					}

				}
    		break;
    	}
    }
}
