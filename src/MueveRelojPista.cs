/*
 * Drives the hint clock UI. comprueba_Pistas asks ControlJuego whether a hint can be given: in
 * timed mode if the score covers PrecioPista, otherwise if NumPistasRelax is above 0. A grant sets
 * state 2 and the countdown length. State 3 counts down, state 4 shows the expired layout and
 * parks in state 5, and state 1 resets to idle state 0.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MueveRelojPista : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private Image ImagenPista;
    [SerializeField] private GameObject[] ObjGrupoRelojPista;
    [SerializeField] private GameObject ObjControljuego;
    [SerializeField] private TextMeshProUGUI[] TMP_Textos_Gen;

    /// <summary>
    /// These are the countdown lengths copied into tiempoTPistaTotal when a hint is granted: the
    /// first for timed mode, the second for relax mode.
    /// </summary>
    public float tiempoRecuPistaTime, tiempoRecuPistaSinTime;
    [SerializeField] private float segunderoTPista, tiempoTPistaTotal;

    void Start()
    {        
        ImagenPista.fillAmount = 0f;
        ObjGrupoRelojPista[0].SetActive(false);
        ObjGrupoRelojPista[1].SetActive(true);
        ObjGrupoRelojPista[2].SetActive(false);
        ObjGrupoRelojPista[3].SetActive(false);
        ObjGrupoRelojPista[4].SetActive(false);
        ObjGrupoRelojPista[5].SetActive(false);
        segunderoTPista = 0f;
        estadoEle = 0;
    }

    void Update()
    {
		switch(estadoEle) 
		{
			case 0:
				break;
			case 1:
				ImagenPista.fillAmount = 0f;
                ObjGrupoRelojPista[0].SetActive(false);
                ObjGrupoRelojPista[1].SetActive(true);
                ObjGrupoRelojPista[2].SetActive(false);
                ObjGrupoRelojPista[3].SetActive(false);
                ObjGrupoRelojPista[4].SetActive(false);
                ObjGrupoRelojPista[5].SetActive(false);
                segunderoTPista = 0f;
                estadoEle = 0;
                break;
            case 2://Pista concedida
                ImagenPista.fillAmount = 0f;
                ObjGrupoRelojPista[0].SetActive(true);
                ObjGrupoRelojPista[1].SetActive(true);
                ObjGrupoRelojPista[2].SetActive(false);
                ObjGrupoRelojPista[3].SetActive(true);
                ObjGrupoRelojPista[4].SetActive(true);
                ObjGrupoRelojPista[5].SetActive(true);
                segunderoTPista = 0f;
                estadoEle = 3;
                break;
            case 3:
                segunderoTPista += Time.deltaTime;
                // The remaining time is written to three labels. The "#00.00" format turns 12.5
                // into "12.50" and 3.2 into "03.20". The end check comes after the write, so the
                // last text can be slightly below zero.
                TMP_Textos_Gen[0].text = (tiempoTPistaTotal - segunderoTPista).ToString("#00.00");
                TMP_Textos_Gen[1].text = (tiempoTPistaTotal - segunderoTPista).ToString("#00.00");
                TMP_Textos_Gen[2].text = (tiempoTPistaTotal - segunderoTPista).ToString("#00.00");
                // The fill grows from 0 toward 1. For example, 2.5 s into a 10 s countdown gives
                // 0.25.
                ImagenPista.fillAmount = segunderoTPista / tiempoTPistaTotal;
                if(segunderoTPista > tiempoTPistaTotal)
                {
                    estadoEle = 4;//Tiempo de pista vencido
                }
                break;
            case 4://Estado tiempo de pista vencido
                ImagenPista.fillAmount = 0f;
                ObjGrupoRelojPista[0].SetActive(false);
                ObjGrupoRelojPista[1].SetActive(true);
                ObjGrupoRelojPista[2].SetActive(true);
                ObjGrupoRelojPista[3].SetActive(false);
                ObjGrupoRelojPista[4].SetActive(false);
                ObjGrupoRelojPista[5].SetActive(false);
                segunderoTPista = 0f;
                // State 5 has no case, so the expired layout stays until comprueba_Pistas sets
                // state 1.
                estadoEle = 5;//Fin tiempo pista vencido
                break;
			default:
			break;
		}
    }

    public void comprueba_Pistas() {
        if (ObjControljuego.GetComponent<ControlJuego>().SiConPistas) {
			if(ObjControljuego.GetComponent<ControlJuego>().SinModoRelax) { 
				// When the price exceeds the score, state 1 resets the clock even in the middle of
				// a countdown.
				if(ObjControljuego.GetComponent<ControlJuego>().PrecioPista > ObjControljuego.GetComponent<ControlJuego>().puntuacion1J) {
					estadoEle = 1;
				} else {
					// A grant starts only from state 0 or 1, so a running or expired clock (states
					// 2 to 5) is not restarted.
					if(estadoEle < 2) {
						tiempoTPistaTotal = tiempoRecuPistaTime;
						estadoEle = 2;
					}
				}
			}
			else{
				if(ObjControljuego.GetComponent<ControlJuego>().NumPistasRelax > 0) {
					if(estadoEle < 2) {
						tiempoTPistaTotal = tiempoRecuPistaSinTime;
						estadoEle = 2;
					}
				} else {
					estadoEle = 1;
				}
			}
        } else {
            estadoEle = 1;
        }
    }
}
