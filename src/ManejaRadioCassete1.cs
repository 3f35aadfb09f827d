/*
 * Copies four sound flags from ControlJuego onto a display and two speakers. Obj_Cassete[0] holds
 * eight light bars in pairs 0-1, 2-3, 4-5 and 6-7, one pair for each channel: general, music, game
 * sounds and letters. Obj_Cassete[1] and [2] are speakers. Start seeds every pair with a random
 * level and enters state 10. Each frame, state 10 rereads the flags, runs the speakers and rerolls
 * the level of each enabled channel every TiempoCambioBarra seconds, or clears the channels when
 * general sound is off.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;



public class ManejaRadioCassete1 : MonoBehaviour
{
    /// <summary>
    /// State 10 is the running loop. States 1 and 3 run once and move to 2 and 4, which have no
    /// case, so the loop stays stopped until EstadoEle is set again.
    /// </summary>
    public int EstadoEle;
    [SerializeField]
    private GameObject[] Obj_Cassete;
    [SerializeField]
    private GameObject ObjControlJuego;
    /// <summary>
    /// These four serialized flags are overwritten from ControlJuego in Start and on every frame of
    /// state 10, so values set in the Inspector do not last.
    /// </summary>
    [SerializeField]
    private bool SiConSonidoG;
    [SerializeField]
    private bool SiConMusica;
    [SerializeField]
    private bool SiSonidosJuego;
    [SerializeField]
    private bool SiConSonidoLet;
    

    [SerializeField]
    private float[] Volumenes;
    /// <summary>
    /// Needs at least four entries; entry i holds channel i's current level, which is shared by its
    /// light-bar pair and its canvas pair.
    /// </summary>
    [SerializeField]
    private int[] ValorTmpBarrita;
    /// <summary>
    /// Needs eight entries; pair 2i and 2i+1 shows channel i, matching the light-bar pairs.
    /// </summary>
    [SerializeField]
    private GameObject[] ObjBarritaCanvas;
    

    /// <summary>
    /// Adds up only while general sound is on and keeps its value while it is off.
    /// </summary>
    private float segundero;
    [SerializeField]
    private float TiempoCambioBarra;

    void Start(){
        SiConSonidoG = ObjControlJuego.GetComponent<ControlJuego>().SiSonidoGen; 
        SiConMusica = ObjControlJuego.GetComponent<ControlJuego>().SiMusica;
        SiSonidosJuego = ObjControlJuego.GetComponent<ControlJuego>().SiSonidosJuego;
        SiConSonidoLet = ObjControlJuego.GetComponent<ControlJuego>().SiSonidoLetras;

        segundero =  0f;

        //---------------Pon Barra Volumenes
        ValorTmpBarrita[0] = UnityEngine.Random.Range(1,10);
        // Integer Random.Range(1,10) gives 1 to 9; both bars of a pair receive the same value, so
        // they show equal heights.
        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(0,ValorTmpBarrita[0]);
        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(1,ValorTmpBarrita[0]);
        
        ValorTmpBarrita[1] = UnityEngine.Random.Range(1,10);
        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(2,ValorTmpBarrita[1]);
        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(3,ValorTmpBarrita[1]);

        ValorTmpBarrita[2] = UnityEngine.Random.Range(1,10);
        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(4,ValorTmpBarrita[2]);
        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(5,ValorTmpBarrita[2]);

        ValorTmpBarrita[3] = UnityEngine.Random.Range(1,10);
        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(6,ValorTmpBarrita[3]);
        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(7,ValorTmpBarrita[3]);

        // Starting in state 10 makes the refresh loop run from the first frame.
        EstadoEle = 10;
    }


    void Update()
    {
        switch (EstadoEle){
                
            case 1:
            	// Starts light-bar state 1 and both speakers once, then leaves state 10 by moving
            	// to 2.
            	Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().EstadoEle = 1;
            	Obj_Cassete[1].GetComponent<MueveAltavox>().EstadoEle = true;
            	Obj_Cassete[2].GetComponent<MueveAltavox>().EstadoEle = true;
            	EstadoEle = 2;
            break;

            case 3:
            	// Counterpart of case 1: sets light-bar state 3 and stops the speakers, then moves
            	// to 4.
            	Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().EstadoEle = 3;
            	Obj_Cassete[1].GetComponent<MueveAltavox>().EstadoEle = false;
            	Obj_Cassete[2].GetComponent<MueveAltavox>().EstadoEle = false;
            	EstadoEle = 4;
            break;

            case 10:
                // Rereading every frame means a change in ControlJuego takes effect on the next
                // frame.
                SiConSonidoG = ObjControlJuego.GetComponent<ControlJuego>().SiSonidoGen; 
                SiConMusica = ObjControlJuego.GetComponent<ControlJuego>().SiMusica;
                SiSonidosJuego = ObjControlJuego.GetComponent<ControlJuego>().SiSonidosJuego;
                SiConSonidoLet = ObjControlJuego.GetComponent<ControlJuego>().SiSonidoLetras;
                // General sound gates every channel: when it is off all four channels are cleared
                // and the speakers stop, whatever the other flags say; when it is on they move.
                if (SiConSonidoG){
                    // The speakers are switched on every frame while general sound is on, so the
                    // display keeps running even after case 3 has stopped them.
                    Obj_Cassete[1].GetComponent<MueveAltavox>().EstadoEle = true;
                    Obj_Cassete[2].GetComponent<MueveAltavox>().EstadoEle = true;
                    segundero += Time.deltaTime;
                    // For example, with TiempoCambioBarra 0.2 at 60 fps, the levels change about
                    // every 13 frames, because the check is strict.
                    if (segundero > TiempoCambioBarra){
                        ValorTmpBarrita[0] = UnityEngine.Random.Range(1,10);
                        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(0,ValorTmpBarrita[0]);
                        Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(1,ValorTmpBarrita[0]);
                        // The canvas bars follow only while EstadoControlJuego is 27; in other
                        // states only the light bars change.
                        if(ObjControlJuego.GetComponent<ControlJuego>().EstadoControlJuego == 27){
                            ObjBarritaCanvas[0].GetComponent<CambiaBarritaCanvas>().ponValorBarrita(ValorTmpBarrita[0]);
                            ObjBarritaCanvas[1].GetComponent<CambiaBarritaCanvas>().ponValorBarrita(ValorTmpBarrita[0]);
                        }

                        // Channel 0 is rerolled on every refresh while general sound is on;
                        // channels 1 to 3 are rerolled only when their own flag is set, and are
                        // otherwise cleared again at each refresh.
                        if(SiConMusica){
                            ValorTmpBarrita[1] = UnityEngine.Random.Range(1,10);
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(2,ValorTmpBarrita[1]);
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(3,ValorTmpBarrita[1]);
                            if(ObjControlJuego.GetComponent<ControlJuego>().EstadoControlJuego == 27){
                                ObjBarritaCanvas[2].GetComponent<CambiaBarritaCanvas>().ponValorBarrita(ValorTmpBarrita[1]);
                                ObjBarritaCanvas[3].GetComponent<CambiaBarritaCanvas>().ponValorBarrita(ValorTmpBarrita[1]);
                            }
                        }
                        else{
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().QuitaCanalSonido(1);
                        }

                        if(SiSonidosJuego){
                            ValorTmpBarrita[2] = UnityEngine.Random.Range(1,10);
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(4,ValorTmpBarrita[2]);
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(5,ValorTmpBarrita[2]);
                            if(ObjControlJuego.GetComponent<ControlJuego>().EstadoControlJuego == 27){
                                ObjBarritaCanvas[4].GetComponent<CambiaBarritaCanvas>().ponValorBarrita(ValorTmpBarrita[2]);
                                ObjBarritaCanvas[5].GetComponent<CambiaBarritaCanvas>().ponValorBarrita(ValorTmpBarrita[2]);
                            }
                        }
                        else{
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().QuitaCanalSonido(2);
                        }

                        if(SiConSonidoLet){
                            ValorTmpBarrita[3] = UnityEngine.Random.Range(1,10);
                            ValorTmpBarrita[3] = UnityEngine.Random.Range(1,10);
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(6,ValorTmpBarrita[3]);
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().PonValorBarrita(7,ValorTmpBarrita[3]);
                            if(ObjControlJuego.GetComponent<ControlJuego>().EstadoControlJuego == 27){
                                ObjBarritaCanvas[6].GetComponent<CambiaBarritaCanvas>().ponValorBarrita(ValorTmpBarrita[3]);
                                ObjBarritaCanvas[7].GetComponent<CambiaBarritaCanvas>().ponValorBarrita(ValorTmpBarrita[3]);
                            }
                        }
                        else{
                            Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().QuitaCanalSonido(3);
                        }
                        // Resetting to zero after a refresh throws away any time past the
                        // threshold, so intervals run slightly longer than TiempoCambioBarra.
                        segundero = 0f;
                    }
                }
                else{
                    // Runs on every frame while general sound is off, clearing all four channels
                    // and stopping both speakers; the canvas bars keep their last values.
                    Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().QuitaCanalSonido(0);
                    Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().QuitaCanalSonido(1);
                    Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().QuitaCanalSonido(2);
                    Obj_Cassete[0].GetComponent<ManejaLuzBarrita>().QuitaCanalSonido(3);
                    Obj_Cassete[1].GetComponent<MueveAltavox>().EstadoEle = false;
            	    Obj_Cassete[2].GetComponent<MueveAltavox>().EstadoEle = false;
                }

            break;

 
    	}
    }

}
