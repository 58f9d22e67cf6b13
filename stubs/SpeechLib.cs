// Stand-in for Windows' SAPI voice (the SpeechLib interop): it speaks to the console, which stands
// for the speakers.
using System;

namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
    }

    public class SpVoice
    {
        public void Speak(string Text, SpeechVoiceSpeakFlags Flags) => Console.WriteLine("voice: " + Text);
    }
}
