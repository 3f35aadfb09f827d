/*
 * Moves a camera back and forth along x between -15 and 15 while aiming at MiraCamara, and cycles
 * which decoration and which gallows object is active. At 7.5 units per second, a 30 unit sweep
 * takes 4 seconds. One segundero timer drives both cycles: the decoration advances each time the
 * timer passes 8 seconds, and the gallows index is its whole seconds within that span.
 */
using UnityEngine;

public class MueveCAMvideo : MonoBehaviour
{
    private float velocidad = 7.5f;
    [SerializeField]private GameObject MiraCamara;
    [SerializeField] private GameObject[] decorados;
    [SerializeField] private GameObject[] horcas;
    private int direccion;
    private float contador;
    private float segundero;
    private int cualpongodeco;
    private int cualpongohorca;
    // Start is called before the first frame update
    void Start()
    {
        direccion = 1;
        segundero = 0;
        cualpongodeco = 0;
        cualpongohorca = 0;
    }

    // Update is called once per frame
    void Update()
    {
        segundero += Time.deltaTime;
        if (segundero>8)
        {
            cualpongodeco++;
            // Wraps after index 7, so decorados needs at least eight entries. Until the first
            // switch at 8 s, the decorations stay as the scene set them.
            cualpongodeco %= 8;
            cambia_tododeco();
            segundero = 0;
        }

        // Computed after the reset, so segundero lies between 0 and 8. For example, 5.7 s selects
        // horca 5, and the index steps from 0 to 7 once per second; horcas also needs eight
        // entries.
        cualpongohorca = (int)(segundero % 8);
        cambia_todohorca();
        
        contador += velocidad * Time.deltaTime;
        if (direccion == 1)
        {
            // Each sweep is measured from the end it is leaving, so the first frame jumps to x =
            // -15 and each reversal restarts from 15 or -15.
            transform.position = new Vector3(-15 + contador, transform.position.y, transform.position.z);
            if (contador > 30)
            {
                contador = 0;
                direccion = -1;
            }
        }
        else
        {
            transform.position = new Vector3(15 - contador, transform.position.y, transform.position.z);
            if (contador > 30)
            {
                contador = 0;
                direccion = 1;
            }
        }
        transform.LookAt(MiraCamara.transform.position);
    }

    private void cambia_tododeco()
    {
        for (int i = 0; i < 8; i++)
        {
            if (i==cualpongodeco)
            {
                decorados[i].SetActive(true);
            }
            else
            {
                decorados[i].SetActive(false);
            }
        }
    }
    private void cambia_todohorca()
    {
        for (int i = 0; i < 8; i++)
        {
            if (i == cualpongohorca)
            {
                horcas[i].SetActive(true);
            }
            else
            {
                horcas[i].SetActive(false);
            }
        }
    }
}
