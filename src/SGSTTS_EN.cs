/*
 * Relays English text to the listeners attached to a serializable string event, and forwards stop
 * requests to the attached speech component.
 */
using UnityEngine.Events;
using UnityEngine;


public class SGSTTS_EN : MonoBehaviour
{

    public UnityText2Speech.USgs_EN MyUSgs_EN;
    public string TextRead;

    string Textprueba = "You failed. Next time you'll definitely do much better. Keep trying.\r\nYou got it right. Great! On to the next word, let's see if you can get it right too.\r\n\r\nYou chose the letter key . Oh! It's not in the word. Sorry, try another letter.\r\nGreat! The letter ef appears 3 times in the word. Keep going.\r\n\r\nHangman 3 D";

    #region EventText2Speech_EN

    public Text2SpeechEvent_EN OnText2Speech_EN = new Text2SpeechEvent_EN();

    /// <summary>
    /// Serializable so the event and its listeners can be configured in the Inspector.
    /// </summary>
    [System.Serializable]
    public class Text2SpeechEvent_EN : UnityEvent<string> { };
    #endregion

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ReadText(string Texto)
    {
        TextRead = Texto;
        // The text is stored even when empty, but null or empty text raises no event.
        if (!string.IsNullOrEmpty(TextRead))
        {
            OnText2Speech_EN?.Invoke(TextRead);
        }
    }

    /// <summary>
    /// Sends the built-in English sample sentences through ReadText.
    /// </summary>
    public void pressbotton()
    {
        ReadText(Textprueba);
    }
    public void StopTextTTS(){
        MyUSgs_EN.StopTTS();
    }
}
