// The host's input: one command a line, each followed by a frame.
//   click PATH · type PATH TEXT · pick PATH N · key KEY… · chars TEXT · scroll AMOUNT X Y · drag X1 Y1 X2 Y2
//   wait SECONDS · show PATH…
// PATH is the slash path of GameObject names; X and Y are screen pixels.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Runs one command and a frame; returns what show printed.</summary>
    public static string run(string line)
    {
        // Splits into at most three words so the last word keeps its spaces: "type a/b hello
        // world" gives the TEXT "hello world", and "key A B C" gives ["key", "A", "B C"], which
        // the key case splits again into A, B and C.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        string shown = "";
        try
        {
            switch (words[0])
            {
                case "click":
                    click(find(words[1]));
                    break;
                case "type":
                    type(find(words[1]), words.Length > 2 ? words[2] : "");
                    break;
                case "pick":
                    TMP_Dropdown dropdown = find(words[1]).GetComponent<TMP_Dropdown>();
                    EventSystem.current.SetSelectedGameObject(dropdown.gameObject);
                    // N is the option index, not its label; the dropdown is selected first, as the
                    // other controls are.
                    dropdown.value = int.Parse(words[2]);
                    break;
                case "key":
                    Engine.Press(words.Skip(1).SelectMany(w => w.Split(' ')).Select(Enum.Parse<KeyCode>));
                    break;
                case "chars":
                    // Substring(6) drops "chars " and keeps the spaces inside the text; a bare
                    // "chars" throws here and goes to Engine.Report.
                    Engine.Press(new KeyCode[0], line.Trim().Substring(6));
                    break;
                case "scroll":
                    float[] n = numbers(line);
                    // The numbers come in as AMOUNT X Y, but Engine.Mouse takes the position first
                    // and the amount third.
                    Engine.Mouse(n[1], n[2], n[0]);
                    break;
                case "drag":
                    n = numbers(line);
                    // The first position gets a frame of its own before the second Mouse call at
                    // the end point.
                    Engine.Mouse(n[0], n[1], 0f, true, true);
                    Engine.Frame();
                    Engine.Mouse(n[2], n[3], 0f, false, true);
                    break;
                case "wait":
                    Engine.Run(float.Parse(words[1]));
                    // Returns before the Frame at the end, so a wait adds no extra frame.
                    return "";
                case "show":
                    // Each path gives one line, such as "Root/balance = 120".
                    shown = string.Join("\n", line.Trim().Split(' ').Skip(1).Select(p => p + " = " + describe(find(p))));
                    Console.WriteLine(shown);
                    break;
                default:
                    Console.WriteLine("unknown command " + words[0]);
                    // Unknown commands return before the frame at the end, so no frame runs for
                    // them.
                    return "";
            }
        }
        catch (Exception e)
        {
            // Parse errors, missing objects and exceptions from handlers are reported, and the
            // frame still runs; shown stays empty unless show got as far as building it.
            Engine.Report(e);
        }
        Engine.Frame();
        return shown;
    }

    static float[] numbers(string line)
    {
        // Drops the command word and parses the rest, so "drag 10 20 30 40" gives [10, 20, 30,
        // 40].
        return line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(float.Parse).ToArray();
    }

    static GameObject find(string path)
    {
        // Turns a missing object into an exception, so run reports it instead of failing later on
        // null.
        return Engine.Find(path) ?? throw new ArgumentException("no object " + path);
    }

    static void select(GameObject o, Selectable control)
    {
        // Refuses hidden or disabled controls before anything is selected or invoked.
        if (!o.activeInHierarchy || !control.IsInteractable())
        {
            throw new InvalidOperationException(o.name + " is not active or not interactable");
        }
        EventSystem.current.SetSelectedGameObject(o);
    }

    static void click(GameObject o)
    {
        Button button = o.GetComponent<Button>();
        Toggle toggle = o.GetComponent<Toggle>();
        // A Button wins over a Toggle on the same object.
        select(o, (Selectable)button ?? toggle);
        if (button != null)
        {
            button.onClick.Invoke();
        }
        else
        {
            // Setting isOn fires the toggle's onValueChanged, which is where its handlers are
            // wired.
            toggle.isOn = !toggle.isOn;
        }
    }

    static void type(GameObject o, string text)
    {
        TMP_InputField input = o.GetComponent<TMP_InputField>();
        select(o, input);
        input.text = text;
        input.caretPosition = text.Length;
        // The caret is moved to the end, then onEndEdit is raised directly with the text, as a
        // finished edit would raise it.
        input.onEndEdit.Invoke(text);
    }

    static string describe(GameObject o)
    {
        // Inactive is checked first; after that the first matching component wins, in this order:
        // camera, input, text, toggle, dropdown.
        if (!o.activeInHierarchy)
        {
            return "(inactive)";
        }
        TMP_InputField input = o.GetComponent<TMP_InputField>();
        TextMeshProUGUI text = o.GetComponent<TextMeshProUGUI>();
        Toggle toggle = o.GetComponent<Toggle>();
        TMP_Dropdown dropdown = o.GetComponent<TMP_Dropdown>();
        Camera cam = o.GetComponent<Camera>();
        if (cam != null)
        {
            Vector3 p = cam.transform.position;
            // "0.##" keeps up to two decimals: a position of (1.50, -2) with size 5 reads
            // "position (1.5, -2) size 5".
            return "position (" + p.x.ToString("0.##") + ", " + p.y.ToString("0.##") + ") size " + cam.orthographicSize.ToString("0.##");
        }
        if (input != null)
        {
            return input.text;
        }
        if (text != null)
        {
            return text.text;
        }
        if (toggle != null)
        {
            return toggle.isOn ? "on" : "off";
        }
        if (dropdown != null)
        {
            // An empty option list reads as "" instead of indexing options.
            return dropdown.options.Count > 0 ? dropdown.options[dropdown.value].text : "";
        }
        return "(active)";
    }
}
