// Stand-in for Unity's UnityEngine.UI. The screen is the console: a Text prints "NAME: TEXT",
// NAME its object's name, whenever its text changes.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown;

        public string text
        {
            get => shown;
            set
            {
                if (value != shown)
                    Console.WriteLine(gameObject.name + ": " + value);
                shown = value;
            }
        }
    }

    public class Image : Component
    {
        public float fillAmount;
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
