using UnityEngine;
using UnityEngine.UI;

public class Test : MonoBehaviour
{
	public InputField input;
	public Button button;
	private SpeechLib.SpVoice voice;
	// Start is called before the first frame update
	void Start()
	{
		voice = new SpeechLib.SpVoice();
		// The voice is created before the listener is added, so clicks always find it set.
		button.onClick.AddListener(Button_Event);
	}

	void Button_Event()
	{
		// SVSFDefault speaks synchronously, so the frame waits until the text is read.
		voice.Speak(input.text, SpeechLib.SpeechVoiceSpeakFlags.SVSFDefault);
	}
}
