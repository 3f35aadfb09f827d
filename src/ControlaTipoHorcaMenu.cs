/*
 * Moves the object vertically between a hidden height of 100 and a shown height near 10, driven by
 * estadoEle. Setting 2 slides it down and ends in state 3. Setting 4 slides it up and ends in
 * state 0, which snaps it to exactly 100 and rests in state 1.
 */
using UnityEngine;

public class ControlaTipoHorcaMenu : MonoBehaviour
{
    public int estadoEle;

    void Start()
    {
        estadoEle = 0;
        this.transform.position = new Vector3(this.transform.position.x, 100, this.transform.position.z);
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                this.transform.position = new Vector3(this.transform.position.x, 100, this.transform.position.z);
                estadoEle = 1;
                break;
            case 1:
                break;
            case 2:
                // Moves at 50 units per second, so the 90-unit drop takes about 1.8 seconds; the
                // last step can end slightly below 10.
                if (this.transform.position.y > 10)
                {
                    this.transform.position -= new Vector3(0, 50 * Time.deltaTime, 0);
                }
                else
                {
                    estadoEle = 3;
                }

                break;
            case 3:
                break;
            case 4:
                // Any overshoot past 100 is removed by state 0 on the next frame.
                if (this.transform.position.y < 100)
                {
                    this.transform.position += new Vector3(0, 50 * Time.deltaTime, 0);
                }
                else
                {
                    estadoEle = 0;
                }

                break;
        }
    }
}
