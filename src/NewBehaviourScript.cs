/*
 * Runs a spoken-word quiz: each level scene takes its word list from one of six MyDB components,
 * shows one word at a time and listens for it with a Windows KeywordRecognizer. A match calls
 * Hello, and the next Update's test call raises the static win flag and moves to the next word. If
 * no word was matched and Timing.time_limited is -1, test sets lose, reads the word aloud and
 * moves on. Click skips words while the static chance counter lasts, and PlayerController clears
 * win.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Windows.Speech;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SpeechLib;

public class NewBehaviourScript : MonoBehaviour
{
    /// <summary>
    /// Holds only the word on screen, mapped to Hello; each swap removes the old word before adding
    /// the next, so Add never meets a duplicate key.
    /// </summary>
    private Dictionary<string, System.Action> keywords = new Dictionary<string, System.Action>();
    public int is_true = 0;
    public int num = 0;
    public int stop_time = 1;
    public List<string> DB = new List<string>(); 
    public Text vocabulary;
    public MyDB1 MyDB1;
    public MyDB2 MyDB2;
    public MyDB3 MyDB3;
    public MyDB4 MyDB4;
    public MyDB5 MyDB5;
    public MyDB6 MyDB6;
    KeywordRecognizer keywordRecognizer;
    public bool ending = false;
    public static bool stop = false;
    public static int chance;
    public Text Chance_text;
    public static bool win;
    public static bool lose;
    public AudioSource bgm;
    public AudioSource button_bgm;
    public Text level_text;
    void Start()
    {
        chance = 3;
        Scene currentscene = SceneManager.GetActiveScene();

        // A scene name outside level1 to level6 keeps the DB list set in the Inspector and leaves
        // level_text unchanged.
        if (currentscene.name == "level1")
        {
            DB = MyDB1.lines;
            level_text.text = "1";
        }
        else if (currentscene.name == "level2")
        {
            DB = MyDB2.lines;
            level_text.text = "2";
        }
        else if (currentscene.name == "level3")
        {
            DB = MyDB3.lines;
            level_text.text = "3";
        }
        else if (currentscene.name == "level4")
        {
            DB = MyDB4.lines;
            level_text.text = "4";
        }
        else if (currentscene.name == "level5")
        {
            DB = MyDB5.lines;
            level_text.text = "5";
        }
        else if (currentscene.name == "level6") 
        {
            DB = MyDB6.lines;
            level_text.text = "6";
        }

        // DB must hold at least one entry; num is the index of the next word to show and is one
        // past the current word after this step, back to 0 after the last word.
        vocabulary.text = DB[num];
        keywords.Add(DB[num], () =>
        {
            Hello();
        });
        // With three words, Start shows DB[0] and leaves num at 1; later swaps show DB[1], DB[2],
        // then DB[0] as num goes 2, 0, 1.
        num = (num + 1) % DB.Count;
        // A KeywordRecognizer's phrases are fixed when it is built, so every new word needs a new
        // recognizer made from the dictionary's keys.
        keywordRecognizer = new KeywordRecognizer(keywords.Keys.ToArray());
        keywordRecognizer.OnPhraseRecognized +=
            new KeywordRecognizer.PhraseRecognizedDelegate(OnKeywordsRecognized);

        keywordRecognizer.Start();
        Chance_text.text = "you can skip:" + chance.ToString();

    }
    void Update()
    {
        Chance_text.text = "you can skip:" + chance.ToString();
        test();
    }
    public void test()
    {
        if (is_true == 1)
        {
            Timing.time_limited = Timing.set_time;
            keywordRecognizer.Stop();
            keywordRecognizer.Dispose();

            win = true;
            is_true = 0; 
            // vocabulary.text still names the word just matched, so it is the key to remove.
            keywords.Remove(vocabulary.text);
            // After the last word the list starts over.
            vocabulary.text = DB[num];
            keywords.Add(DB[num], () =>
            {
                Hello();
            });
            num = (num + 1) % DB.Count;
            keywordRecognizer = new KeywordRecognizer(keywords.Keys.ToArray());
            keywordRecognizer.OnPhraseRecognized +=
                new KeywordRecognizer.PhraseRecognizedDelegate(OnKeywordsRecognized);

            keywordRecognizer.Start();


        }
        if (is_true == 0 && Timing.time_limited == -1)
        {
            bgm.Pause();
            lose = true;
            // With SVSFDefault, SAPI speaks synchronously, so the frame waits for the word to be
            // read while bgm is paused.
            SpVoice voice = new SpVoice();
            voice.Speak(vocabulary.text, SpeechVoiceSpeakFlags.SVSFDefault);
            stop = true;
            next_question();
            Timing.time_limited = Timing.set_time;
            bgm.Play();
        }
    }

    private void OnKeywordsRecognized(PhraseRecognizedEventArgs args)
    {
        if (keywords.TryGetValue(args.text, out var keywordAction))
        {
            keywordAction.Invoke();
        }
    }
    
    void Hello()
    {
        print("hello, You get a point");
        is_true = 1;
        stop = true;

    }
    public void next_question()
    {
        Timing.time_limited = Timing.set_time;
        keywordRecognizer.Stop();
        keywordRecognizer.Dispose();
        keywords.Remove(vocabulary.text);
        vocabulary.text = DB[num];
        keywords.Add(DB[num], () =>
        {
           Hello();
        });
        num = (num + 1) % DB.Count;
        keywordRecognizer = new KeywordRecognizer(keywords.Keys.ToArray());
        keywordRecognizer.OnPhraseRecognized +=
            new KeywordRecognizer.PhraseRecognizedDelegate(OnKeywordsRecognized);

        keywordRecognizer.Start();
    }
    /// <summary>
    /// At chance 0 the button does nothing; otherwise it plays its sound, spends one skip and shows
    /// the next word.
    /// </summary>
    public void Click()
    {
        if (chance > 0)
        {
            button_bgm.Play();
            chance--;
            next_question();
        }
    }
}
