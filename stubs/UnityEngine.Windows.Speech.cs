// Stand-in for Unity's UnityEngine.Windows.Speech and the microphone's recognizer behind it. What
// the microphone hears is handed to Hear; a started recognizer that has the phrase as one of its
// keywords, case and surrounding blanks aside, raises OnPhraseRecognized with the keyword as given.
using System;
using System.Collections.Generic;

namespace UnityEngine.Windows.Speech
{
    public struct PhraseRecognizedEventArgs
    {
        public string text;
    }

    public class KeywordRecognizer
    {
        public delegate void PhraseRecognizedDelegate(PhraseRecognizedEventArgs args);

        public event PhraseRecognizedDelegate OnPhraseRecognized;

        static readonly List<KeywordRecognizer> listening = new List<KeywordRecognizer>();
        readonly string[] keywords;

        public KeywordRecognizer(string[] keywords)
        {
            this.keywords = keywords;
        }

        public void Start()
        {
            if (!listening.Contains(this))
                listening.Add(this);
        }

        public void Stop() => listening.Remove(this);

        /// <summary>
        /// Frees the recognizer; it hears nothing more.
        /// </summary>
        public void Dispose() => Stop();

        /// <summary>
        /// A phrase that the microphone hears.
        /// </summary>
        public static void Hear(string phrase)
        {
            foreach (var recognizer in listening.ToArray())
                foreach (var keyword in recognizer.keywords)
                    if (string.Equals(keyword.Trim(), phrase.Trim(), StringComparison.OrdinalIgnoreCase))
                        recognizer.OnPhraseRecognized?.Invoke(new PhraseRecognizedEventArgs { text = keyword });
        }
    }
}
