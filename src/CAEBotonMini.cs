/*
 * Plays a jump-and-fall animation each time another script sets estadoEle to 1, keeping the object
 * Incrementoinicial below its scene position between plays. State 1 snaps it up to that position,
 * state 2 enlarges it and jumps once, and state 3 drifts it down and right while spinning until it
 * reaches the lowered rest spot, then restores rotation and scale and returns to idle state 0.
 */
using UnityEngine;

public class CAEBotonMini : MonoBehaviour
{
    public int estadoEle;
    [SerializeField]
    private Vector3 posicioninicial;
    [SerializeField]
    private float Incrementoinicial;
    [SerializeField]
    private float velocidadMov;
    [SerializeField]
    private float velocidadMov2;
    [SerializeField]
    private float VelSaltoArr;
    private float xangle;
    // Start is called before the first frame update
    void Start()
    {
        posicioninicial = this.transform.position;
        transform.position = new Vector3(posicioninicial.x,posicioninicial.y-Incrementoinicial,posicioninicial.z);
        estadoEle = 0;
        xangle = 0.0f;
    }
    // Update is called once per frame
    void Update()
    {
        switch(estadoEle)
        {
            case 1: //incremento inicialEstado 1
            transform.position = posicioninicial;
            estadoEle = 2;
            break;

            case 2:  //incremento Main salto 
            transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
            // The jump is applied in a single frame and is not scaled by deltaTime.
            transform.position +=  new Vector3(0.0f, VelSaltoArr,0.0f) ;

            estadoEle = 3;
            break;

            case 3:  // movimiento Main
            if(this.transform.position.y > posicioninicial.y-Incrementoinicial) 
            {
            // Subtracting the negated velocidadMov2 moves it right while velocidadMov moves it
            // down; the z angle falls by 30 degrees per second.
            this.transform.position -= new Vector3(-velocidadMov2, velocidadMov, 0.0f) * Time.deltaTime;
            xangle-=Time.deltaTime * 30f;
            transform.rotation = Quaternion.Euler(0f,0f,xangle);
            }
            else{
            transform.position = new Vector3(posicioninicial.x,posicioninicial.y-Incrementoinicial,posicioninicial.z);
            xangle = 0.0f;
            transform.rotation = Quaternion.Euler(0f,0f,xangle);
            transform.localScale = new Vector3(1f, 1f, 1f);
            estadoEle=0;
            }
        
            break;
        }
        
    }
}
