/*
 * Holds every object in THorcasMenu active and drives the state of each one's MueveHorcaMenu. It
 * runs in FixedUpdate, so transitions follow the physics step rather than the frame rate.
 */
using UnityEngine;

public class ManejaHorcaMenu : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] GameObject[] THorcasMenu;

    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        for (int nn = 0; nn < THorcasMenu.Length; nn++)
        {
            THorcasMenu[nn].SetActive(true);
            THorcasMenu[nn].GetComponent<MueveHorcaMenu>().estadoEle = 0;
        }
    }

    void FixedUpdate()
    {
        switch (estadoEle)
        {
            // Start leaves every child at 0, but the first fixed step here moves them all to 3.
            // Setting estadoEle back to 0 later repeats this, and also reactivates any object that
            // was switched off.
            case 0:
                for (int nn = 0; nn < THorcasMenu.Length; nn++)
                {
                    THorcasMenu[nn].SetActive(true);
                    THorcasMenu[nn].GetComponent<MueveHorcaMenu>().estadoEle = 3;
                }
                estadoEle = 1;
                break;
            case 1:
                break;
            // Sends 1 to every child at once, then rests in state 3 until outside code changes
            // estadoEle.
            case 2:
                for (int nn = 0; nn < THorcasMenu.Length; nn++)
                {
                    THorcasMenu[nn].GetComponent<MueveHorcaMenu>().estadoEle = 1;
                }
                estadoEle = 3;
                break;
            case 3:
                break;
        }
    }
}
