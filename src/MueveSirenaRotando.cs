/*
 * Runs a rotating siren. EstadoEle 1 turns on its four lights and moves to state 2, which spins it
 * about z at VelocidadRot degrees per second. State 3 turns the lights off and stops it in state
 * 0.
 */
using UnityEngine;

public class MueveSirenaRotando : MonoBehaviour
{
    public int EstadoEle;
    [SerializeField] private GameObject[] ObjLuces;
    [SerializeField] private float VelocidadRot;
    private Vector3 AnguloRot;

    void Start()
    {
        EstadoEle = 0;
        ObjLuces[0].SetActive(false);
        ObjLuces[1].SetActive(false);
        ObjLuces[2].SetActive(false);
        ObjLuces[3].SetActive(false);
        AnguloRot = transform.eulerAngles;
    }

    void Update()
    {
        switch (EstadoEle)
        {
            case 1:
                ObjLuces[0].SetActive(true);
                ObjLuces[1].SetActive(true);
                ObjLuces[2].SetActive(true);
                ObjLuces[3].SetActive(true);
                // Re-reading the angles makes the spin continue from the current orientation.
                AnguloRot = transform.eulerAngles;
                EstadoEle = 2;
                break;
            case 2:
                // The angle accumulates in AnguloRot and is written back as a whole each frame.
                AnguloRot += Vector3.forward * Time.deltaTime * VelocidadRot;
                transform.eulerAngles = AnguloRot;
                break;
            case 3:
                EstadoEle = 0;//Estado de descanso
                ObjLuces[0].SetActive(false);
                ObjLuces[1].SetActive(false);
                ObjLuces[2].SetActive(false);
                ObjLuces[3].SetActive(false);
                AnguloRot = transform.eulerAngles;
                break;
            default:
                break;
        }
    }
}
