/*
 * Shows a coin counter built from digit objects, one object per digit value per place at index
 * place*10+digit, with units at place 0. While estadoEle is 1, the shown value steps by one each
 * frame toward ControlJuego.NumMonedas. Other states switch between two light sets and run a
 * timer. Start sets 2, which passes to 8; after TiempoDeslpCartel the state becomes 3, where
 * Update does nothing until another state is set from outside.
 */
using UnityEngine;

public class ManejaCartelMonedas : MonoBehaviour
{
    public int estadoEle;
    private Vector3 PosicionInicial;
    private Vector3 PosicionFin;
    private float segundero;
    [SerializeField] private float TiempoDeslpCartel;

    [SerializeField] private GameObject[] TipoLucesCartel;
    [SerializeField] private GameObject[] Cifrasymonedas;
    private int valorCartel;
    private int valormonedas;
    [SerializeField] private GameObject ObjControlJuego;

    // Start is called before the first frame update
    void Start()
    {
        segundero= 0.0f;
        estadoEle= 2;
        PosicionInicial= this.transform.position;
        PosicionFin= new Vector3(PosicionInicial.x,PosicionInicial.y-7.5f,PosicionInicial.z);
        for (int i = 0; i < Cifrasymonedas.Length; i++)
        {
            // Shows the zero object of each place (indexes 0, 10, 20, 30 …) so the counter starts
            // reading 0000.
            if (i%10==0)
                Cifrasymonedas[i].SetActive(true);
            else
                Cifrasymonedas[i].SetActive(false);
        }
        valorCartel= 0;
        valormonedas= ObjControlJuego.GetComponent<ControlJuego>().NumMonedas;
        TipoLucesCartel[0].SetActive(true);
        TipoLucesCartel[1].SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                estadoEle= 1;
            break;
            case 1:
                valormonedas= ObjControlJuego.GetComponent<ControlJuego>().NumMonedas;
                if (valorCartel!=valormonedas)
                {
                    // Moves one unit per frame. For example, with 5 shown and 8 coins, the display
                    // reads 6, 7 and 8 on three consecutive frames.
                    if (valorCartel>valormonedas)
                        valorCartel--;
                    else
                        valorCartel++;
                    Actualiza_Contador(valorCartel);
                }
            break;
            case 2:
                estadoEle= 8;
                segundero= 0.0f;
            break;
            case 4:
                // Zeroes the display only when the cached coin value is already 0. Either way,
                // state 5 waits TiempoDeslpCartel and then returns to 0, which resumes counting
                // through state 1.
                if (valormonedas==0)
                {
                    valormonedas= 0;
                    valorCartel= 0;
                    Actualiza_Contador(0);
                }
                estadoEle= 5;
                segundero= 0.0f;
            break;
            case 7:
                // Switches to light set 1 before continuing through state 4. State 8 is the only
                // state that restores set 0.
                TipoLucesCartel[0].SetActive(false);
                TipoLucesCartel[1].SetActive(true);
                estadoEle= 4;
            break;
            case 8:
                segundero+= Time.deltaTime;
                if (segundero>TiempoDeslpCartel)
                {
                    TipoLucesCartel[0].SetActive(true);
                    TipoLucesCartel[1].SetActive(false);
                    estadoEle= 3;
                }
            break;
            case 5:
                segundero+= Time.deltaTime;
                if (segundero>TiempoDeslpCartel)
                {
                    estadoEle= 0;
                }
            break;
            case 9:
                valormonedas= 0;
                valorCartel= 0;
                Actualiza_Contador(0);
                estadoEle= 2;
            break;
        }
    }
    void Actualiza_Contador(int contador)
    {
        // Values from 9999 up leave the digits as they were, and zero or negative values show
        // 0000. For example, 1234 lights indexes 4, 13, 22 and 31, so at least forty objects are
        // needed.
        if (contador<9999)
        {
            if (contador>0)
            {
                for (int i = 0; i < Cifrasymonedas.Length; i++)
                {
                    Cifrasymonedas[i].SetActive(false);
                }
                Cifrasymonedas[contador%10].SetActive(true);
                Cifrasymonedas[10+(contador/10)%10].SetActive(true);
                Cifrasymonedas[20+(contador/100)%10].SetActive(true);
                Cifrasymonedas[30+(contador/1000)%100].SetActive(true);
            }
            else
            for (int i = 0; i < Cifrasymonedas.Length; i++)
            {
                if (i%10==0)
                    Cifrasymonedas[i].SetActive(true);
                else
                    Cifrasymonedas[i].SetActive(false);
            }
        }


    }
}
