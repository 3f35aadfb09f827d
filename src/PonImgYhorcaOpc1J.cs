/*
 * Shows the single image of imgTipoHorca picked by an index and hides the rest. Start picks the
 * index from the tipohorca value of the ControlJuego component on Ocontroljuego.
 */
using UnityEngine;

public class PonImgYhorcaOpc1J : MonoBehaviour
{
    [SerializeField]
    private GameObject[] imgTipoHorca;
    [SerializeField]
    private GameObject Ocontroljuego;
    // Start is called before the first frame update
    void Start()
    {
        Pon_TipoHorcaopc1J(Ocontroljuego.GetComponent<ControlJuego>().tipohorca);
    }

    public void Pon_TipoHorcaopc1J(int cual)
    {
        for (int i = 0;i < imgTipoHorca.Length; i++) {
            imgTipoHorca[i].SetActive(false);
        }
        imgTipoHorca[cual].SetActive(true);
    }
}
