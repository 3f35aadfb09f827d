/*
 * Relays Spanish text to the listeners attached to a serializable string event, and forwards stop
 * requests to the attached speech component.
 */
using UnityEngine.Events;
using UnityEngine;

public class SGSTTS_ES : MonoBehaviour
{

    public UnityText2Speech.USgs_ES MyUSgs_ES;
    public string TextoLeido;
    string TextoPrueba = "Fallaste, la próxima vez seguro lo haces mucho mejor, sigue intentándolo.\r\nAcertaste, ¡Muy bien!, a por la siguiente palabra, a ver si la aciertas también.\r\n\r\nElegiste la letra jota, ¡Oh!, no esta en la palabra, lo siento, intenta con otra letra.\r\nMuy bien, la letra ka esta 3 veces en la palabra. Sigue así.\r\n\r\nAhorcado 3 De";
    #region EventoSgs_ES

    public Text2SpeechEvent_ES OnText2Speech_ES = new Text2SpeechEvent_ES();

    /// <summary>
    /// Serializable so the event and its listeners can be configured in the Inspector.
    /// </summary>
    [System.Serializable]
    public class Text2SpeechEvent_ES : UnityEvent<string> { };
    #endregion

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LeeTexto(string Texto)
    {
        TextoLeido = Texto;
        // TextoLeido keeps even an empty value, but null or empty text raises no event.
        if (!string.IsNullOrEmpty(TextoLeido))
        {
            OnText2Speech_ES?.Invoke(TextoLeido);
        }
    }

    /// <summary>
    /// Sends the built-in Spanish sample sentences through LeeTexto.
    /// </summary>
    public void pulsaboton()
    {

        LeeTexto(TextoPrueba);

    }
    public void ParaTextoTTS()
    {
        MyUSgs_ES.ParaTTS();
    }

}
