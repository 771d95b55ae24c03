// Stand-in for the Unity engine: not Unity. UI, TextMeshPro, events, event system and scene loading.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0>
    {
        List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Holds the selected object; selecting an input field raises its onSelect, leaving it onDeselect.</summary>
    public class EventSystem
    {
        /// <summary>
        /// current is a ready instance from the start here; in Unity it is the active EventSystem
        /// component and is null when the scene has none.
        /// </summary>
        public static EventSystem current = new EventSystem();

        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            GameObject old = currentSelectedGameObject;
            if (old == selected)
            {
                return;
            }
            currentSelectedGameObject = selected;
            TMP_InputField left = old?.GetComponent<TMP_InputField>();
            left?.onDeselect.Invoke(left.text);
            TMP_InputField entered = selected?.GetComponent<TMP_InputField>();
            entered?.onSelect.Invoke(entered.text);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The scene changes at the end of the frame, through the host's Engine.sceneBuilder.</summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            // The build index is passed on as its decimal digits, so index 1 asks for the scene
            // named "1"; Unity instead looks the index up in the build settings.
            Engine.RequestScene(sceneBuildIndex.ToString());
        }

        public static void LoadScene(string sceneName)
        {
            Engine.RequestScene(sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class RawImage : Behaviour
    {
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image = new Image();

        public bool IsInteractable()
        {
            return interactable;
        }
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    /// <summary>Raises onValueChanged whenever isOn changes, from code or a click.</summary>
    public class Toggle : Selectable
    {
        bool m_isOn;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        public bool isOn
        {
            get { return m_isOn; }
            set
            {
                if (m_isOn == value)
                {
                    return;
                }
                m_isOn = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace TMPro
{
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public class TextMeshProUGUI : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    /// <summary>Raises onValueChanged whenever text changes; focus is the event system's selection.</summary>
    public class TMP_InputField : Selectable
    {
        string m_text = "";
        public int caretPosition;
        public TouchScreenKeyboardType keyboardType;
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
        public UnityEvent<string> onSelect = new UnityEvent<string>();
        public UnityEvent<string> onDeselect = new UnityEvent<string>();

        public string text
        {
            get { return m_text; }
            set
            {
                value = value ?? "";
                if (m_text == value)
                {
                    return;
                }
                m_text = value;
                caretPosition = Math.Min(caretPosition, value.Length);
                onValueChanged.Invoke(value);
            }
        }

        public bool isFocused
        {
            get { return EventSystem.current.currentSelectedGameObject == gameObject; }
        }

        public void ActivateInputField()
        {
            // Focus moves at once here, raising onSelect within this call; Unity's TMP_InputField
            // activates only on its next update.
            EventSystem.current.SetSelectedGameObject(gameObject);
        }
    }

    /// <summary>Raises onValueChanged whenever value changes, after showing the option in captionText.</summary>
    public class TMP_Dropdown : Selectable
    {
        int m_value;
        public List<OptionData> options = new List<OptionData>();
        public TextMeshProUGUI captionText;
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();

        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }

        public int value
        {
            get { return m_value; }
            set
            {
                value = Math.Max(0, Math.Min(value, options.Count - 1));
                if (m_value == value)
                {
                    return;
                }
                m_value = value;
                showValue();
                onValueChanged.Invoke(value);
            }
        }

        public void ClearOptions()
        {
            options.Clear();
            m_value = 0;
            showValue();
        }

        void showValue()
        {
            if (captionText != null)
            {
                captionText.text = options.Count > 0 ? options[m_value].text : "";
            }
        }
    }
}
