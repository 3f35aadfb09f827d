/*
 * Spawns a word as letter objects along a far row and tweens each to a near row, spacing them
 * separaLetras apart on x. It then times state 1 for TiempoDesplCart[0] seconds and stops at state
 * 2. QuitaPalabraLost1J destroys the letters and clears the array for the next word.
 */
using UnityEngine;
using DG.Tweening;


public class PonLetrasLost1J : MonoBehaviour
{
    public int EstadoEle;

    [SerializeField]
    private GameObject[] objPFLetras;
    private GameObject[] objLetraF;
    [SerializeField]
    private Vector3[] PosIniLetras;
    [SerializeField]
    private GameObject Papito;
    private float segundero;
    [SerializeField]
    private float[] TiempoDesplCart;

    [SerializeField]
    private float separaLetras;

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
        objLetraF = new GameObject[13];
        // Both rows are set here, replacing any Inspector values. Letters spawn at PosIniLetras[0]
        // and land at PosIniLetras[1], each shifted lind * separaLetras on x.
        PosIniLetras = new Vector3[2];
        PosIniLetras[0] = new Vector3(150.0f, 150.0f, -30f);//la lejos m
        PosIniLetras[1] = new Vector3(-5.0f, 2.2f, -12.0f);//la cercaM
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 1://desplazamiento lateral
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCart[0])
                {
                    segundero = 0.0f;
                    EstadoEle = 2;
                }
                break;

            case 2://apagado a la izq
                break;

        }

    }

    public void PonPalabraLost1J(string palabraLost1j)
    {
        for (int lind = 0; lind < palabraLost1j.Length; lind++)
        {
            // Every character must be 'Ñ' or a capital A to Z, because the lines after this branch
            // use the letter object stored at that position.
            if (palabraLost1j[lind] == 'Ñ')
            {
                objLetraF[lind] = Instantiate(objPFLetras[26], PosIniLetras[0] + new Vector3(lind * separaLetras, 0.0f, 0.0f), objPFLetras[26].transform.rotation);
            }
            else if (palabraLost1j[lind] >= 'A' && palabraLost1j[lind] <= 'Z')
            {
                objLetraF[lind] = Instantiate(objPFLetras[palabraLost1j[lind] - 65], PosIniLetras[0] + new Vector3(lind * separaLetras, 0.0f, 0.0f), objPFLetras[palabraLost1j[lind] - 65].transform.rotation);
            }
            objLetraF[lind].SetActive(true);
            objLetraF[lind].transform.SetParent(Papito.transform);
            objLetraF[lind].transform.position = PosIniLetras[0] + new Vector3(lind * separaLetras, 0.0f, 0.0f);

            // The duration is TiempoDesplCart[0] - TiempoDesplCart[1] * (13 - lind), so later
            // letters travel longer. For example, with [0] = 3 and [1] = 0.1, letter 0 takes 1.7 s
            // and letter 12 takes 2.9 s, and every letter arrives by the TiempoDesplCart[0] that
            // state 1 waits.
            objLetraF[lind].transform.DOMove(PosIniLetras[1] + new Vector3(lind * separaLetras, 0.0f, 0.0f), TiempoDesplCart[0]-TiempoDesplCart[1]*(13-lind)).SetEase(Ease.InOutFlash);
        }

        segundero = 0.0f;
        EstadoEle = 1;
    }


    public void QuitaPalabraLost1J()
    {//funcion se ejecuta antes de un reset por forcefield y lose
        for (int lind = 0; lind < objLetraF.Length; lind++)
        {
            if (objLetraF[lind] != null)
            {
                Destroy(objLetraF[lind]);
            }
        }
        // A fresh empty array lets the next word fill its positions from null again.
        objLetraF = new GameObject[13];
    }
}
