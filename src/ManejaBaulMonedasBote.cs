/*
 * Raises, lowers and turns a chest object with DOTween and frame timers, coordinating it with
 * dependent objects in ObjBaulDependientes. Each Update runs at most one step for the current
 * estadoEle: request states start tweens or signal dependents, and waiting states count time until
 * they set the next state. States 1–3 first have the two MueveCompuertaBote2j dependents reach
 * their state 3, then raise the chest. Turn requests 10 and 11 record a side in CTurnoJug, and the
 * tilt requests 30 and 32 read it back. Coin values pass straight through to a
 * ManejaCartelMonedas2Jug on dependent 3.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Chest state machine driven by estadoEle; callers set 1, 10, 11, 13, 30 or 32 and wait for it
/// to settle at 4 before the next request, and 5 sinks it back to idle 0.
/// </summary>
public class ManejaBaulMonedasBote : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private Vector3[] PosicionesBaul;
    [SerializeField] private GameObject[] ObjBaulDependientes;
    /// <summary>
    /// Three independent timers: [0] times the vertical moves, [1] the turns and [2] the tilt of
    /// dependent 2. Each is compared with the same index of TiempoDelpBaul, so that array needs at
    /// least three inspector entries.
    /// </summary>
    private float[] segundero;
    [SerializeField] private float[] TiempoDelpBaul;

    /// <summary>
    /// Stays -1 until state 10 or 11 sets it to 0 or 1. States 30 and 32 treat every value other
    /// than 0, including -1, as the 150-degree side.
    /// </summary>
    [SerializeField]private int CTurnoJug;
    // Start is called before the first frame update
    private void Awake() {
        CTurnoJug=-1;
        segundero= new float[3];
        // Awake discards any inspector values. Entry [1] becomes the scene placement and entry [0]
        // the same x and z at y = -5, and the chest starts at [0].
        PosicionesBaul= new Vector3[2];
        PosicionesBaul[1]= this.transform.position;
        PosicionesBaul[0]= new Vector3(PosicionesBaul[1].x, -5.0f, PosicionesBaul[1].z);
        this.transform.position= PosicionesBaul[0];
    }
    void Start()
    {
        segundero[0]= 0.0f;
        estadoEle= 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 1:
                // Dependents 0 and 1 must carry MueveCompuertaBote2j. State 2 polls every frame
                // until both report 3.
                ObjBaulDependientes[0].GetComponent<MueveCompuertaBote2j>().estadoEle = 1;
                ObjBaulDependientes[1].GetComponent<MueveCompuertaBote2j>().estadoEle = 1;
                estadoEle = 2;
                break;
            case 2:
                if (ObjBaulDependientes[0].GetComponent<MueveCompuertaBote2j>().estadoEle == 3
                    && ObjBaulDependientes[1].GetComponent<MueveCompuertaBote2j>().estadoEle == 3)
                {
                    // The rise starts only once both dependents report 3. The timer is reset so
                    // state 3 waits the tween's own duration.
                    this.transform.DOMove(PosicionesBaul[1],TiempoDelpBaul[0],false);
                    segundero[0]= 0.0f;
                    estadoEle= 3;
                }
                break;
            case 3:
                // Uses a strict comparison on accumulated frame time. For example, with a duration
                // of 0.5 and 0.2-second frames, the state becomes 4 on the third frame, at 0.6.
                segundero[0]+= Time.deltaTime;
                if (segundero[0]>TiempoDelpBaul[0])
                    estadoEle= 4;
                break;
            case 5:
                // The turn back to yaw 180 and the descent start together. Only the move duration
                // [0] gates state 6, so a longer turn may still be running when the state returns
                // to 0.
                this.transform.DORotate(new Vector3(0.0f, 180.0f, 0.0f), TiempoDelpBaul[1]);
                ObjBaulDependientes[2].transform.DORotate(new Vector3(0.0f, 180.0f, 0.0f), TiempoDelpBaul[1]);
                this.transform.DOMove(PosicionesBaul[0],TiempoDelpBaul[0],false);
                segundero[0]= 0.0f;
                estadoEle= 6;
                break;
            case 6:
                segundero[0]+= Time.deltaTime;
                if (segundero[0]>TiempoDelpBaul[0])
                {
                    // The dependents get their state 4 only after the chest has finished sinking.
                    ObjBaulDependientes[0].GetComponent<MueveCompuertaBote2j>().estadoEle = 4;
                    ObjBaulDependientes[1].GetComponent<MueveCompuertaBote2j>().estadoEle = 4;
                    estadoEle= 0;
                }
                break;
            case 10:
                // Side 0 turns both objects to yaw 210; request 11 mirrors this at 150. Both
                // requests share the waiting state 12.
                this.transform.DORotate(new Vector3(0.0f, 210.0f, 0.0f), TiempoDelpBaul[1]);
                ObjBaulDependientes[2].transform.DORotate(new Vector3(0.0f, 210.0f, 0.0f), TiempoDelpBaul[1]);
                CTurnoJug=0;
                segundero[1]=0.0f;
                estadoEle= 12;
                break;
            case 11:
                this.transform.DORotate(new Vector3(0.0f, 150.0f, 0.0f), TiempoDelpBaul[1]);
                ObjBaulDependientes[2].transform.DORotate(new Vector3(0.0f, 150.0f, 0.0f), TiempoDelpBaul[1]);
                CTurnoJug=1;
                segundero[1]=0.0f;
                estadoEle= 12;
                break;
            case 12:
                segundero[1]+= Time.deltaTime;
                if (segundero[1]>TiempoDelpBaul[1])
                {
                    estadoEle= 4;
                }
                break;
            case 13:
                // Recentres to yaw 180 without touching CTurnoJug, so a later 30 or 32 still uses
                // the last side chosen.
                this.transform.DORotate(new Vector3(0.0f, 180.0f, 0.0f), TiempoDelpBaul[1]);
                ObjBaulDependientes[2].transform.DORotate(new Vector3(0.0f, 180.0f, 0.0f), TiempoDelpBaul[1]);
                segundero[1]=0.0f;
                estadoEle= 12;
                break;
            case 30:
                if (CTurnoJug == 0)
                {
                    // Tilts only dependent 2 to -40 on x while keeping the side's yaw. Request 32
                    // returns x to 0, and both wait in state 31 for duration [2].
                    ObjBaulDependientes[2].transform.DORotate(new Vector3(-40.0f, 210.0f, 0.0f), TiempoDelpBaul[2]);
                }
                else
                {
                    ObjBaulDependientes[2].transform.DORotate(new Vector3(-40.0f, 150.0f, 0.0f), TiempoDelpBaul[2]);
                }
                segundero[2]=0.0f;
                estadoEle= 31;
                break;
            case 31:
                segundero[2]+= Time.deltaTime;
                if (segundero[2]>TiempoDelpBaul[2])
                {
                    estadoEle= 4;
                }
                break;
            case 32:
                if (CTurnoJug == 0)
                {
                    ObjBaulDependientes[2].transform.DORotate(new Vector3(0.0f, 210.0f, 0.0f), TiempoDelpBaul[2]);
                }
                else
                {
                    ObjBaulDependientes[2].transform.DORotate(new Vector3(0.0f, 150.0f, 0.0f), TiempoDelpBaul[2]);
                }
                segundero[2]=0.0f;
                estadoEle= 31;
                break;
        }
    }

    /// <summary>
    /// Dependent 3 must carry ManejaCartelMonedas2Jug. Clamping and digit display happen there.
    /// </summary>
    public void ActualizaMonedasBote2j(int valormon){
        ObjBaulDependientes[3].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(valormon);
    }

}
