// Stand-in for the UniLang translator. A translation service can't be reached here, so every request
// is answered with no translation (an empty result list), never with made-up text.
using System;
using System.Collections.Generic;

namespace UniLang
{
    public class TranslationResult
    {
        public string translated;
    }

    public class Translator
    {
        readonly string from, to;
        Translator(string from, string to) { this.from = from; this.to = to; }

        public static Translator Create(string from, string to) => new Translator(from, to);

        public void Run(string text, Action<List<TranslationResult>> onResults)
        {
            UnityEngine.Debug.Log($"[translator] no service here: '{text}' ({from} -> {to}) not translated");
            onResults(new List<TranslationResult>());
        }
    }
}

namespace UIConstructor
{
    // ControlaPlataforma02 names this namespace in a using and calls nothing from it.
    internal static class Unused { }
}
