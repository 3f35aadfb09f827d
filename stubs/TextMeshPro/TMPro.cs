// Stand-in for TextMeshPro (TMPro): the UI and world text components keep their text and colour;
// nothing is drawn.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        [SerializeField] string m_text = "";
        public Color color = Color.white;
        public string text { get => m_text; set => m_text = value; }
        public void SetText(string value) => text = value;
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TextMeshPro : TMP_Text { }
}
