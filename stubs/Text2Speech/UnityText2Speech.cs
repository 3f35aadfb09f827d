// Stand-in for the text-to-speech asset (UnityText2Speech). Speech is a device: nothing is heard.
// Each voice is a component that SGSTTS_ES / SGSTTS_EN's events are wired to; it logs what it is
// asked to say and to stop, and keeps the last text while speaking.
using System.Collections.Generic;
using UnityEngine;

namespace UnityText2Speech
{
    public abstract class Voice : MonoBehaviour
    {
        public readonly List<string> Said = new List<string>();
        public bool Speaking { get; private set; }

        protected void Say(string language, string text)
        {
            Said.Add(text);
            Speaking = true;
            Debug.Log($"[tts {language}] says: {text}");
        }

        protected void Silence(string language)
        {
            Speaking = false;
            Debug.Log($"[tts {language}] stops");
        }
    }

    /// <summary>The Spanish voice.</summary>
    public class USgs_ES : Voice
    {
        public void Habla(string texto) => Say("es", texto);
        public void ParaTTS() => Silence("es");
    }

    /// <summary>The English voice.</summary>
    public class USgs_EN : Voice
    {
        public void Speak(string text) => Say("en", text);
        public void StopTTS() => Silence("en");
    }
}
