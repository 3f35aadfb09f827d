using UnityEngine;
using DG.Tweening;

/// <summary>
/// Two-player gallows option that turns about y at VelocidadGiro degrees per second while estadoEle
/// is 1.
/// </summary>
public class MueveHorca2JOpc : MonoBehaviour
{
    //===========================
       public int estadoEle;

       private Vector3 ActualEulerAngles;

       [SerializeField] private float VelocidadGiro;

    //============================

    // Start is called before the first frame update
    void Start()
    {
       estadoEle=0;
         ActualEulerAngles=new Vector3(0,0f,0);
    }

    // Update is called once per frame
    void Update()
    {
           switch(estadoEle)
            {
            case 0://parado
                  break;

           case 1://gira
                 ActualEulerAngles+= new Vector3(0,1,0)*Time.deltaTime*VelocidadGiro;
                  transform.eulerAngles=ActualEulerAngles;
                  break;
          }
    }
}
