// The scenes, as the host engine would load them: each is built from the game's classes and wired
// the way its scene file would wire them (names, array sizes, inspector fields and UI events).
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each scene can be loaded by its number or by its name; "0", "1" and "2" are the same scenes
    /// as login, thousand and results.
    /// </summary>
    public static void build(string scene)
    {
        switch (scene)
        {
            case "0":
            case "login":
                login();
                break;
            case "1":
            case "thousand":
                // The labels "0" to "9" give the thousand screen ten sets, with ten series.
                sales("Thousand", 1, 10, Enumerable.Range(0, 10).Select(i => i.ToString()).ToArray());
                break;
            case "2":
            case "results":
                results();
                break;
            case "future":
                future();
                break;
            case "hockey":
                hockey();
                break;
            case "pbAdmin":
                pbAdmin();
                break;
            case "cardGame":
                advance<cardGameAdvance, mainLogicATwo>("CardGame");
                break;
            case "football":
                advance<footballAdvanceBet, mainLogicATwo3>("Football");
                break;
            default:
                throw new ArgumentException("no scene " + scene);
        }
    }

    /// <summary>
    /// With no parent the object is a root; objects made inactive here stay hidden until the game
    /// activates them.
    /// </summary>
    static GameObject node(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Each component gets an object of its own, named so Host paths can reach it.
    /// </summary>
    static T add<T>(string name, GameObject parent, bool active = true) where T : Component, new()
    {
        return node(name, parent, active).AddComponent<T>();
    }

    static TextMeshProUGUI text(string name, GameObject parent)
    {
        return add<TextMeshProUGUI>(name, parent);
    }

    static TMP_InputField input(string name, GameObject parent, UnityAction<string> endEdit = null)
    {
        TMP_InputField field = add<TMP_InputField>(name, parent);
        if (endEdit != null)
        {
            field.onEndEdit.AddListener(endEdit);
        }
        return field;
    }

    static Button button(string name, GameObject parent, UnityAction click)
    {
        Button b = add<Button>(name, parent);
        b.onClick.AddListener(click);
        return b;
    }

    static Toggle toggle(string name, GameObject parent, UnityAction<bool> change, bool on = false)
    {
        Toggle t = add<Toggle>(name, parent);
        t.isOn = on;
        if (change != null)
        {
            t.onValueChanged.AddListener(change);
        }
        return t;
    }

    static TMP_Dropdown dropdown(string name, GameObject parent, int first, int count, UnityAction<int> change)
    {
        TMP_Dropdown d = add<TMP_Dropdown>(name, parent);
        // The caption is a child named "label", so a dropdown's text path ends in /label.
        d.captionText = text("label", d.gameObject);
        // Options are two-digit numbers counted from first: first 1 and count 12 give "01" to
        // "12", and count 0 gives an empty list.
        d.options.AddRange(Enumerable.Range(first, count).Select(i => new TMP_Dropdown.OptionData(i.ToString("00"))));
        d.onValueChanged.AddListener(change);
        return d;
    }

    static T[] many<T>(int count, Func<int, T> make)
    {
        // make runs for 0 to count-1 in order, all of them at once because of ToArray.
        return Enumerable.Range(0, count).Select(make).ToArray();
    }

    static void login()
    {
        GameObject root = node("Login");
        loginID login = root.AddComponent<loginID>();
        login.exclam = node("exclam", root, false);
        login.networkErrortext = text("networkError", root);
        login.logId = input("user", root);
        // Selecting the user field, as Host does before typing, calls numKeyboard.
        login.logId.onSelect.AddListener(_ => login.numKeyboard());
        login.passwordId = input("password", root);
        login.updateVersion = node("updateVersion", root, false);
        button("login", root, login.EnterFunc);
        button("results", root, login.reportOpen);
        button("exit", root, login.exitFunc);
        // allVal sits on a root object of its own, not under Login.
        login.allVal = node("allVal").AddComponent<allval>();
    }

    /// <summary>The server link of a screen: apiMain with its advance draws and result labels.</summary>
    static apiMain api(GameObject root, thousandmainLogic main)
    {
        apiMain a = root.AddComponent<apiMain>();
        a.TmainLogic = main;
        // Starts empty; only the hockey screen replaces it with its rows.
        a.fields = new pattaIndiField[0];
        a.seventyFiveMM = toggle("75mm", root, null, true);
        a.timings = node("timings", root, false);
        GameObject results = node("lastResult", root);
        // Ten labels named "0" to "9" and ten named "0b" to "9b", all under lastResult.
        a.resultText = many(10, i => text(i.ToString(), results));
        a.resultTextTwo = many(10, i => text(i + "b", results));
        a.scanNum = input("scan", root);
        GameObject panel = node("advance", root, false);
        a.advancebet = panel.AddComponent<thousandAdvanceBet>();
        a.advancebet.TmainLogic = main;
        // Ending an edit of draws calls numSelect; the panel starts hidden and its close button
        // hides it again.
        a.advancebet.selectNums = input("draws", panel, _ => a.advancebet.numSelect());
        a.advancebet.outSelectNums = input("outDraws", panel);
        button("close", panel, () => panel.SetActive(false));
        // The screen and its apiMain share one advance panel.
        main.advanceObj = panel;
        return a;
    }

    /// <summary>A sales screen: the thousand (1) and future (2) grids, or the hockey frame (3).</summary>
    static thousandmainLogic sales(string name, int sceneNum, int seriesCount, string[] labels)
    {
        GameObject root = node(name);
        root.AddComponent<notchSol>();
        thousandmainLogic t = root.AddComponent<thousandmainLogic>();
        // api has to run before the save and list buttons below, which bind methods of t.apimain.
        t.apimain = api(root, t);
        t.sceneNum = sceneNum;
        t.multiplier = 10;
        t.alphaNames = labels.ToList();
        t.initials = labels[0];
        t.initialsSeries = "0";
        t.keyboardCon = root.AddComponent<ThousandKeyBoardControls>();
        t.hkUP = root.AddComponent<hockeyPageUpDown>();
        t.mainmoneyText = text("balance", root);
        t.betText = text("bet", root);
        t.betDoubleText = text("win", root);
        t.previewText = text("preview", root);
        t.preview = t.previewText.transform;
        t.touchDisable = node("touchDisable", root, false);
        t.toggleDisable = node("toggleDisable", root, false);
        t.setsObj = node("setsObj", root);
        t.border = add<Image>("border", root);
        // One colour per label, with red rising and blue falling in steps of 1/20: label 5 gets
        // (0.25, 0.5, 0.75, 1).
        t.borderColor = many(labels.Length, i => new Color(i / 20f, 0.5f, 1 - i / 20f, 1));

        // One set per label: 10 on the thousand screen, 20 on future and 1 on hockey.
        int sets = labels.Length;
        GameObject rows = node("rows", root);
        t.rowTexts = many(sets, i => text("total" + i, rows));
        t.rowRangeTwo = many(sets, i => text("double" + i, rows));
        t.rowRange = many(sets, i => text("range" + i, rows));
        t.multiplyTexts = many(sets, i => text("weight" + i, rows));
        t.rowInts = new int[sets];
        // The weights run 1, 2, … up to the number of sets.
        t.multiplyInts = many(sets, i => i + 1);

        GameObject series = node("series", root), seriesTick = node("seriesTick", root);
        t.seriesBool = new bool[seriesCount];
        // Series button i calls tripleLogicSeriesClear on scene 1, tripleLogicSeries on scene 2
        // and seriesPB otherwise; it also gets a tick named i under seriesTick.
        t.series = many(seriesCount, i => tick(t, seriesTick, i, button(i.ToString(), series, sceneNum == 1 ? t.tripleLogicSeriesClear : sceneNum == 2 ? t.tripleLogicSeries : t.seriesPB), true));
        GameObject setButtons = node("sets", root), setsTick = node("setsTick", root);
        t.setsBool = new bool[sets];
        // Only each set button's Image is kept; every set button calls tripleLogicSetsClear.
        t.colorSets = many(sets, i => button(i.ToString(), setButtons, t.tripleLogicSetsClear).image);
        t.sets = many(sets, i => tick(t, setsTick, i, null, false));
        t.allSeries = toggle("allSeries", root, _ => t.allSeriesToggle());
        // These toggles are named "0", "0" and "10" under parents of their own, so their paths are
        // allSets/0, half/0 and secondHalf/10.
        t.allSets = toggle("0", node("allSets", root), _ => t.allSetsToggle());
        t.half = toggle("0", node("half", root), _ => t.allSetsToggleFirstHalf());
        t.secondHalf = toggle("10", node("secondHalf", root), _ => t.allSetsToggleSecondHalf());
        t.familyTogg = toggle("family", root, _ => t.family());
        // The multiplier toggles get no listener here.
        t.twoMult = toggle("x2", root, null);
        t.fourMult = toggle("x4", root, null);
        t.sixMult = toggle("x6", root, null);
        t.tenMult = toggle("x10", root, null);

        GameObject grid = node("grid", root);
        // Hockey gets no grid; the other screens get 100 cells.
        t.allTarget = many(sceneNum == 3 ? 0 : 100, i =>
        {
            buttonHoldTripleFun cell = add<buttonHoldTripleFun>(i.ToString(), grid);
            cell.thousandml = t;
            // Thousand cells are coded "00" plus the index ("0007"); future cells start with their
            // first label ("A07").
            cell.nameInt = (sceneNum == 1 ? "00" : labels[0]) + i.ToString("00");
            cell.nameText = text("name", cell.gameObject);
            cell.nameText.text = cell.nameInt;
            // Each cell's input sits on the cell's own object, so "type Thousand/grid/7 50" both
            // selects it and books it.
            cell.inputField = cell.gameObject.AddComponent<TMP_InputField>();
            // assignMoneyFunc reads the input that is selected at the time, which Host's type
            // selects before raising onEndEdit.
            cell.inputField.onEndEdit.AddListener(_ => cell.assignMoneyFunc());
            return cell;
        });
        GameObject columns = node("columnStake", root), rowStakes = node("rowStake", root);
        // Hockey gets none of the 21 quick-stake inputs.
        t.multBets = many(sceneNum == 3 ? 0 : 21, i =>
        {
            // Inputs 0 to 9 are columns named "0" to "9", inputs 10 to 19 are rows named by tens
            // (input 13 is rowStake/30), and input 20 is allStake.
            multipleBets bet = i < 10 ? add<multipleBets>(i.ToString(), columns) : i < 20 ? add<multipleBets>(((i - 10) * 10).ToString(), rowStakes) : add<multipleBets>("allStake", root);
            bet.tmpIn = bet.gameObject.AddComponent<TMP_InputField>();
            bet.tmpIn.onEndEdit.AddListener(_ =>
            {
                // Each handler keeps its own i, so it always calls the method for its own group.
                if (i < 10)
                {
                    t.verticalRows();
                }
                else if (i < 20)
                {
                    t.horiZontalRows();
                }
                else
                {
                    t.allRowsthree();
                }
            });
            return bet;
        });

        string[] chipNames = { "10", "20", "30", "40", "50", "70", "100", "500" };
        UnityAction[] chipHandlers = { t.tenCoins, t.twentyCoins, t.thirtyCoins, t.fourtyCoins, t.fifityCoins, t.seventyoins, t.hundredCoins, t.fiveHundredCoins };
        GameObject chips = node("chips", root);
        // Names and handlers pair up by index; each chip has a child "on", and only the first chip
        // ("10") starts with it shown.
        t.chipHighlights = many(8, i => node("on", button(chipNames[i], chips, chipHandlers[i]).gameObject, i == 0));
        t.ftwo = button("F2", root, t.ftwoFunc);
        t.fthree = button("F3", root, t.fthreeFunc);
        t.saveButton = button("save", root, t.apimain.saveTicket);
        t.deleteButton = button("delete", root, t.cancelbetClear);
        button("clear", root, t.clearFunc);
        button("advanceOpen", root, t.advancedBetFunc);
        button("even", root, t.evenButtons);
        button("odd", root, t.oddButtons);
        button("allButtons", root, t.allButtons);
        button("list", root, t.apimain.showList);
        button("exit", root, t.exitFunc);
        GameObject games = node("games", root);
        foreach (string game in new[] { "thousand", "future", "hockey", "pbAdmin", "cardGame", "football" })
        {
            // Every game button calls the same loadOtherGame; only its name differs.
            button(game, games, t.loadOtherGame);
        }
        quitGame quit = root.AddComponent<quitGame>();
        button("quit", root, quit.quit);
        button("openResult", root, quit.openResult);
        printer(root, t);
        password(root);
        return t;
    }

    /// <summary>A series or set tick: its name is its index, as toggleThousand reads it.</summary>
    static Toggle tick(thousandmainLogic t, GameObject parent, int index, Button single, bool series)
    {
        toggleThousand tt = add<toggleThousand>(index.ToString(), parent);
        tt.thousandml = t;
        tt.Parent = single;
        tt.toggle = tt.gameObject.AddComponent<Toggle>();
        // Only the first tick starts on; isOn is set before the listener is added, so building
        // fires no handler.
        tt.toggle.isOn = index == 0;
        tt.toggle.onValueChanged.AddListener(_ =>
        {
            // Series ticks call toggleEnabled and set ticks call toggleEnabledTwo.
            if (series)
            {
                tt.toggleEnabled();
            }
            else
            {
                tt.toggleEnabledTwo();
            }
        });
        return tt.toggle;
    }

    static void printer(GameObject root, thousandmainLogic t)
    {
        printThousand p = root.AddComponent<printThousand>();
        t.printObj = p;
        p.wheelrotation = t.apimain;
        p.no = 11;
        GameObject panel = node("reprint", root, false);
        t.reprintObj = panel;
        p.rePrintObj = panel;
        // Twelve reprint rows, each a button calling pathSelect with a child text named "name".
        p.reprintObj = many(12, i =>
        {
            rePrintTwelve row = add<rePrintTwelve>(i.ToString(), panel);
            row.button = row.gameObject.AddComponent<Button>();
            row.button.onClick.AddListener(p.pathSelect);
            row.textName = text("name", row.gameObject);
            return row;
        });
        button("print", panel, p.ReprintButton);
        button("view", panel, p.ViewFile);
        button("close", panel, () =>
        {
            // closePrint runs before the panel is hidden.
            p.closePrint();
            panel.SetActive(false);
        });
    }

    static void password(GameObject root)
    {
        GameObject panel = node("password", root);
        passwordChange change = panel.AddComponent<passwordChange>();
        change.oldPassword = input("old", panel);
        change.newPassword = input("new", panel);
        change.confirmPassword = input("confirm", panel);
        change.passResult = text("result", panel);
        // The changed notice starts inactive.
        change.passwordChanged = add<disableOnenable>("changed", panel, false).gameObject;
        button("update", panel, change.updatePassword);
        button("reset", panel, change.resetPassword);
    }

    static void future()
    {
        // The labels "A" to "T" give future 20 sets, and its grid cells run from A00 to A99.
        thousandmainLogic t = sales("Future", 2, 10, Enumerable.Range(0, 20).Select(i => ((char)('A' + i)).ToString()).ToArray());
        GameObject patta = node("patta", t.gameObject);
        keyboardPatta keys = patta.AddComponent<keyboardPatta>();
        keys.thousandml = t;
        t.kpatta = keys;
        keys.tmpTwo = new TMP_InputField[0];
        // 60 number rows, each with its own straight, box, fp, bp and sp inputs; tmpTwo stays
        // empty.
        keys.tmp = many(60, i =>
        {
            pattaMultBets row = add<pattaMultBets>(i.ToString(), patta);
            row.thousandml = t;
            row.Name = i;
            row.tmpIn = input("number", row.gameObject);
            row.straight = input("straight", row.gameObject);
            row.box = input("box", row.gameObject);
            row.fp = input("fp", row.gameObject);
            row.bp = input("bp", row.gameObject);
            row.sp = input("sp", row.gameObject);
            row.tmpIn.onValueChanged.AddListener(_ => row.setInput());
            row.tmpIn.onSelect.AddListener(_ => row.selectInputfieldVertical());
            row.tmpIn.onDeselect.AddListener(_ => row.selectInputfieldVerticalDeselect());
            return row.tmpIn;
        });
    }

    static void hockey()
    {
        // A single label and scene number 3 give hockey one set, no grid and no quick stakes.
        thousandmainLogic t = sales("Hockey", 3, 10, new[] { "0" });
        GameObject pb = node("pb", t.gameObject);
        keyboardPB keys = pb.AddComponent<keyboardPB>();
        keys.api = t.apimain;
        // Replaces the empty fields that api gave it with 20 rows.
        t.apimain.fields = many(20, i =>
        {
            pattaIndiField row = add<pattaIndiField>(i.ToString(), pb);
            row.row = i;
            row.keyboard = i;
            row.thousandml = t;
            row.keyPb = keys;
            row.kb = keys;
            row.fromfield = input("from", row.gameObject);
            row.numbers = input("digits", row.gameObject);
            row.moneyField = input("money", row.gameObject);
            // The money field cannot be edited, so "type" on it is refused by Host's select.
            row.moneyField.interactable = false;
            row.monText = text("stake", row.gameObject);
            row.tick = toggle("tick", row.gameObject, _ => row.tickFunc());
            row.fromfield.onValueChanged.AddListener(_ => row.calculateMoney());
            row.fromfield.onSelect.AddListener(_ => row.setRowFrom());
            row.numbers.onValueChanged.AddListener(_ => row.numberGaps());
            row.numbers.onSelect.AddListener(_ => row.setRowTo());
            row.moneyField.onValueChanged.AddListener(_ => row.showMoney());
            row.moneyField.onSelect.AddListener(_ => row.setbetrow());
            return row;
        });
        // The keyboard's fields alternate per row, 40 in all: row 0 from, row 0 digits, row 1
        // from, and so on.
        keys.tmp = t.apimain.fields.SelectMany(f => new[] { f.fromfield, f.numbers }).ToArray();
    }

    static void results()
    {
        GameObject root = node("Results");
        resultsIndiApk r = root.AddComponent<resultsIndiApk>();
        thousandmainLogic main = add<thousandmainLogic>("thousand", root);
        // The main exists only so api has a thousandmainLogic with sceneNum 1 to point at; it is
        // disabled.
        main.enabled = false;
        main.sceneNum = 1;
        r.apimain = api(root, main);
        r.dayContain.AddRange(new[] { 0, 2, 4, 6, 7, 9, 11 });
        // The month options run from "01" to "12", the days from "01" to "31" and the years from
        // "22" to "35".
        r.month = dropdown("month", root, 1, 12, _ => r.dayAdjust());
        r.day = dropdown("day", root, 1, 31, _ => r.dateChange());
        r.label = r.day.captionText;
        r.year = dropdown("year", root, 22, 14, _ => r.dateChange());
        // Both time dropdowns start with no options.
        r.timeSelect = dropdown("time", root, 0, 0, _ => r.timeChange());
        r.timeSelectText = r.timeSelect.captionText;
        r.timesDrop = dropdown("times", root, 0, 0, _ => { });
        r.currentTime = text("current", root);
        r.mainPanel = node("main", root);
        r.resultsText = many(100, i => text(i.ToString(), r.mainPanel));
        r.indiPanel = node("single", root, false);
        r.indiParent = r.indiPanel.transform;
        indiResultsSep indi = add<indiResultsSep>("row", root, false);
        indi.nums = many(11, i => text(i.ToString(), indi.gameObject));
        r.indiObj = indi.gameObject;
        r.viewButton = button("view", root, r.indiresultPress);
        button("open", root, r.resultsOpen);
        // Back hides the single-result panel, shows the main one again and calls currentPanel.
        button("back", root, () =>
        {
            r.indiPanel.SetActive(false);
            r.mainPanel.SetActive(true);
            r.currentPanel();
        });
        button("exit", root, r.exitResults);
    }

    static void pbAdmin()
    {
        GameObject root = node("PbAdmin");
        pbAdminScript admin = root.AddComponent<pbAdminScript>();
        admin.timetext = text("timer", root);
        admin.nextDrawText = text("nextDraw", root);
        admin.touchDisable = node("touchDisable", root, false);
        admin.chartPanel = node("chartPanel", root, false);
        admin.chartText = text("text", admin.chartPanel);
        GameObject chart = node("chart", root);
        for (int i = 0; i < 1000; i++)
        {
            Button cell = button(i.ToString("000"), chart, admin.buttonClick);
            // 40 cells a row, 0.35 apart, from (-7, 4) going right and down: cell 41 sits at
            // (-6.65, 3.65).
            cell.transform.position = new Vector3(i % 40 * 0.35f - 7f, 4f - i / 40 * 0.35f, 0f);
            // The texts list follows the cell names, so texts[i] belongs to cell i.
            admin.texts.Add(cell.gameObject.AddComponent<TextMeshProUGUI>());
        }
        button("refresh", root, admin.refreshButton);
        button("quit", root, admin.quit);
        Camera cam = add<Camera>("camera", root);
        SpriteRenderer background = add<SpriteRenderer>("background", root);
        // The background spans 20 by 12 around the origin.
        background.bounds = new Bounds(new Vector3(0, 0, 0), new Vector3(20, 12, 0));
        ZoomCanvas zoom = root.AddComponent<ZoomCanvas>();
        zoom.cam = cam;
        zoom.uiImage = background;
        zoom.speed = 120;
        // The zoom target starts at the camera's size.
        zoom.newZoom = cam.orthographicSize;
        editHelp help = add<editHelp>("editHelp", root);
        help.pbad = admin;
        help.parent = chart.transform;
        help.copys = new GameObject[0];
    }

    /// <summary>The card game or football screen: its stake and its advance-draw panel.</summary>
    static void advance<TPanel, TMain>(string name) where TPanel : MonoBehaviour, new() where TMain : MonoBehaviour, new()
    {
        GameObject root = node(name);
        TMain main = root.AddComponent<TMain>();
        // dynamic lets one method serve both types: betText, betMoneyTarget and the panel members
        // are looked up at run time, so either type lacking one fails while the scene is being
        // built.
        dynamic m = main;
        m.betText = text("bet", root);
        m.betMoneyTarget = 10;
        GameObject panel = node("advance", root, false);
        dynamic p = panel.AddComponent<TPanel>();
        p.MainLogic = m;
        p.mainParent = panel;
        p.totalText = text("total", panel);
        p.selectedText = text("selected", panel);
        GameObject times = node("times", panel);
        // 52 time toggles, each with a text named "time".
        p.timeToogles = many(52, i =>
        {
            timeToggleClass time = add<timeToggleClass>(i.ToString(), times);
            time.thisToggle = time.gameObject.AddComponent<Toggle>();
            time.time = text("time", time.gameObject);
            return time;
        });
        p.selectNums = input("draws", panel, _ => p.numSelect());
        p.allButton = button("all", panel, () => p.selectAll());
        button("clear", panel, () => p.clearAll());
        button("close", panel, () => p.closeAdvancePanel());
        // Only the open button sits on the root; the panel's own buttons sit on the hidden panel.
        button("open", root, () => p.openAdvancePanel());
    }
}

