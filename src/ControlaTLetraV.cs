/*
 * Coordinates an array of letter objects by writing command values into each one's MueveLetraV
 * estadoEle. State 1 sends 1 to every letter, then waits in state 2 until all of them report 3,
 * and moves to 3. States 4, 5 and 6 send 4, 2 and 5 respectively and go straight back to idle 0.
 */
using UnityEngine;

public class ControlaTLetraV : MonoBehaviour
{
    [SerializeField] private GameObject[] LetrasV;
    public int estadoEle;
    private int compruebaLetra;

    void Start()
    {
        estadoEle = 0;
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                break;
            case 1:
                for (int i = 0; i < LetrasV.Length; i++)
                {
                    LetrasV[i].GetComponent<MueveLetraV>().estadoEle = 1;
                }

                estadoEle = 2;
                break;
            case 2:
                // The count restarts on every frame spent in this state, so it reflects only the
                // letters' current values.
                compruebaLetra = 0;
                for (int i = 0; i < LetrasV.Length; i++)
                {
                    if (LetrasV[i].GetComponent<MueveLetraV>().estadoEle == 3)
                    {
                        compruebaLetra = compruebaLetra + 1;
                    }
                }

                // The count cannot exceed the array length, so this passes only when every letter
                // is at 3. With an empty array, 0 > -1 holds, so it passes at once.
                if (compruebaLetra > LetrasV.Length - 1)
                {
                    estadoEle = 3;
                }

                break;

            // These broadcast states fire once and return to 0 without waiting for the letters to
            // respond.
            case 4:
                for (int i = 0; i < LetrasV.Length; i++)
                {
                    LetrasV[i].GetComponent<MueveLetraV>().estadoEle = 4;
                }

                estadoEle = 0;
                break;
            case 5:
                for (int i = 0; i < LetrasV.Length; i++)
                {
                    LetrasV[i].GetComponent<MueveLetraV>().estadoEle = 2;
                }

                estadoEle = 0;
                break;
            case 6:
                for (int i = 0; i < LetrasV.Length; i++)
                {
                    LetrasV[i].GetComponent<MueveLetraV>().estadoEle = 5;
                }

                estadoEle = 0;
                break;
        }
    }
}
