/*
 * Runs one short scenario per user job, each opening the scene where that job starts and then
 * checking the labels, scene name, files or objects it leaves. The stake tests trace how the bet,
 * row totals and win respond to F2, F3, F7 and the chips; the others cover saving and reprinting
 * receipts in the per-test print folder, the results, pb, patta and admin chart screens, the
 * card-game and football draw lists, password change and moving between scenes. pdfText serves the
 * receipt checks by reading back the printed PDF.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text.pdf;
using UnityEngine;
using Xunit;

/// <summary>One short test a job, from the scene a user reaches it in.</summary>
public class JobTests : Game
{
    /// <summary>
    /// Reads the raw content stream of the last page (NumberOfPages is one-based) and maps each
    /// byte to one character with Latin-1, so the text a receipt draws can be found with Contains.
    /// </summary>
    public static string pdfText(string path)
    {
        PdfReader reader = new PdfReader(path);
        return Encoding.Latin1.GetString(reader.GetPageContent(reader.NumberOfPages));
    }

    [Fact]
    public void login_opens_the_sales_screen_with_the_balance()
    {
        scene("0");
        // The second test account logs in; the wait lets the login finish before the scene name
        // and its 500 balance are read.
        run("type Login/user 1002", "type Login/password 5678", "click Login/login", "wait 1.5");
        Assert.Equal("1", Engine.sceneName);
        Assert.Equal("500", show("Thousand/balance"));
    }

    [Fact]
    public void a_stake_on_the_grid_shows_the_stake_and_the_payout()
    {
        scene("1");
        run("type Thousand/grid/7 20");
        // With the default chip a 20 stake pays 200, ten times the bet.
        Assert.Equal("20", show("Thousand/bet"));
        Assert.Equal("200", show("Thousand/win"));
    }

    [Fact]
    public void F3_plays_rows_unweighted_and_F2_weighted_at_two()
    {
        scene("1");
        // Under F3 a stake of 20 in set 2 totals 20; after F2 the same stake totals 60 and the
        // label reads *3, and a second F2 keeps that 60.
        run("click Thousand/sets/2", "key F3", "type Thousand/grid/7 20");
        Assert.Equal("20", show("Thousand/rows/total2"));
        run("key F2", "type Thousand/grid/7 20");
        Assert.Equal("60", show("Thousand/rows/total2"));
        Assert.Equal("*3", show("Thousand/rows/weight2"));
        Assert.Equal("120", show("Thousand/win"));
        run("key F2");
        Assert.Equal("60", show("Thousand/rows/total2"));
    }

    [Fact]
    public void a_chip_sets_the_payout_multiplier()
    {
        scene("1");
        // Chip 50 pays 20 × 50 = 1000 and marks only itself active.
        run("type Thousand/grid/7 20", "click Thousand/chips/50");
        Assert.Equal("1000", show("Thousand/win"));
        Assert.Equal("(active)", show("Thousand/chips/50/on"));
        Assert.Equal("(inactive)", show("Thousand/chips/10/on"));
    }

    [Fact]
    public void F7_clears_the_ticket()
    {
        scene("1");
        run("type Thousand/grid/7 20", "key F7");
        Assert.Equal("0", show("Thousand/bet"));
        Assert.Equal("", show("Thousand/grid/7"));
        Assert.Empty(find<thousandmainLogic>("Thousand").betvalue);
    }

    [Fact]
    public void saving_a_ticket_prints_its_receipt_charges_it_and_clears_the_screen()
    {
        scene("1");
        // The receipt lands in the thousand print folder under a name starting with the user id,
        // and the balance drops from the 10000 each scene starts with to 9980.
        run("type Thousand/grid/7 20", "click Thousand/save");
        string receipt = Assert.Single(receipts("thousand"));
        Assert.StartsWith("1001(", Path.GetFileName(receipt));
        Assert.Contains("Ticket Number  : 15R1001", pdfText(receipt));
        Assert.Equal("9980", show("Thousand/balance"));
        Assert.Equal("0", show("Thousand/bet"));
    }

    [Fact]
    public void a_receipt_is_reprinted_with_a_stamp_and_only_once()
    {
        scene("1");
        // The reprint replaces the saved receipt instead of adding one, so a single file remains,
        // and that ticket's reprint button is disabled once the list is reopened.
        run("type Thousand/grid/7 20", "click Thousand/save", "click Thousand/list", "click Thousand/reprint/0", "click Thousand/reprint/print");
        string receipt = Assert.Single(receipts("thousand"));
        Assert.EndsWith("reprinted.pdf", receipt);
        Assert.Contains("Reprint Time", pdfText(receipt));
        run("click Thousand/list");
        Assert.False(find<rePrintTwelve>("Thousand/reprint/0").button.interactable);
    }

    [Fact]
    public void the_results_screen_shows_a_day_s_draws_and_switches_time()
    {
        scene("2");
        // The default time is 09:45 PM; option 3 shows 09:00 PM, three quarter hours earlier, with
        // other numbers, and the other year leaves the cell blank with no exception logged.
        run("click Results/open", "pick Results/year " + (DateTime.Now.Year - 2023));
        Assert.Equal("09:45 PM", show("Results/time"));
        Assert.StartsWith("57", show("Results/main/57"));
        string first = show("Results/main/57");
        run("pick Results/time 3");
        Assert.Equal("09:00 PM", show("Results/time"));
        Assert.NotEqual(first, show("Results/main/57"));
        run("pick Results/year " + (DateTime.Now.Year - 2021));
        Assert.Equal("", show("Results/main/57"));
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void a_pb_row_prices_every_pair_of_its_values_with_each_digit()
    {
        scene("hockey");
        // With from, digits and LeftShift set, 10 in the money field gives the row a stake of 90,
        // and the win shown equals it.
        run("type Hockey/pb/0/from 0512", "type Hockey/pb/0/digits 123", "key LeftShift", "type Hockey/pb/0/money 10");
        Assert.Equal("90", show("Hockey/pb/0/stake"));
        Assert.Equal("90", show("Hockey/win"));
    }

    [Fact]
    public void pb_keys_move_the_focus_open_the_list_and_read_the_scanner()
    {
        scene("hockey");
        // From the from field, RightArrow then DownArrow land on row 2's digits; F6 opens the
        // reprint list, and characters ended by Return fill the scan field.
        run("type Hockey/pb/0/from 05", "key RightArrow", "key DownArrow");
        Assert.Same(Engine.Find("Hockey/pb/2/digits"), UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);
        run("key F6");
        Assert.Equal("(active)", show("Hockey/reprint"));
        run("chars 15R1001", "key Return");
        Assert.Equal("15R1001", show("Hockey/scan"));
    }

    [Fact]
    public void the_patta_quick_entry_fills_a_row_and_moves_to_the_next()
    {
        scene("future");
        // One three-digit entry fills straight and box with all of it and fp, bp and sp with its
        // first two, last two, and first and last digits, then focus moves to row 1.
        run("type Future/patta/0/number 123");
        Assert.Equal(new[] { "123", "123", "12", "23", "13" }, new[] { "straight", "box", "fp", "bp", "sp" }.Select(f => show("Future/patta/0/" + f)));
        Assert.Same(Engine.Find("Future/patta/1/number"), UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);
    }

    [Fact]
    public void the_admin_chart_shows_the_loads_of_the_coming_draw()
    {
        scene("1");
        // The saved 20 on 0007 shows in chart cell 000 as 20/1000; clicking the cell lists each
        // stake on its own line as key/stake/1000.
        run("type Thousand/grid/7 20", "click Thousand/save", "click Thousand/games/pbAdmin", "wait 1");
        Assert.Equal("20/1000", show("PbAdmin/chart/000"));
        run("click PbAdmin/chart/000");
        Assert.Equal("0007/20/1000\n", show("PbAdmin/chartPanel/text"));
    }

    [Fact]
    public void the_admin_chart_zooms_to_its_least_size_and_a_drag_pans_inside_the_background()
    {
        scene("pbAdmin");
        // One scroll step at the screen centre zooms to minZoom; a 160-pixel drag moves the camera
        // 0.3 along x, and a very long drag stops at (8.22, 5), the edge the background allows.
        run("scroll 1 960 540");
        Assert.Equal(find<ZoomCanvas>("PbAdmin").minZoom, find<Camera>("PbAdmin/camera").orthographicSize);
        run("drag 960 540 800 540");
        Assert.Equal("position (0.3, 0) size 1", show("PbAdmin/camera"));
        run("drag 960 540 -20000 -20000");
        Assert.Equal("position (8.22, 5) size 1", show("PbAdmin/camera"));
    }

    [Fact]
    public void the_card_game_panel_lists_the_coming_draws_and_stakes_the_chosen()
    {
        scene("cardGame");
        // At 21:00 the card game lists four remaining draws starting at 09:00, and two draws close
        // with a bet of 20.
        find<mainLogicATwo>("CardGame").dateValue5 = DateTime.Today.AddHours(21);
        run("click CardGame/open");
        Assert.Equal("Remaining Draw : 4", show("CardGame/advance/total"));
        Assert.Equal("09:00", show("CardGame/advance/times/0/time"));
        run("type CardGame/advance/draws 2", "click CardGame/advance/close");
        Assert.Equal("20", show("CardGame/bet"));
    }

    [Fact]
    public void the_football_panel_lists_the_draws_after_the_running_one()
    {
        scene("football");
        // At 21:00 football skips the running draw, so its list starts at 09:15 with three left.
        find<mainLogicATwo3>("Football").dateValue5 = DateTime.Today.AddHours(21);
        run("click Football/open");
        Assert.Equal("Remaining Draw : 3", show("Football/advance/total"));
        Assert.Equal("09:15", show("Football/advance/times/0/time"));
    }

    [Fact]
    public void the_password_is_changed_and_the_new_one_logs_in()
    {
        scene("1", "1002");
        // The new password holds an ampersand; once updated, the login scene accepts it and opens
        // scene 1.
        run("type Thousand/password/old 5678", "type Thousand/password/new ab&cd", "type Thousand/password/confirm ab&cd", "click Thousand/password/update");
        Assert.Equal("Password Updated", show("Thousand/password/result"));
        scene("0");
        run("type Login/user 1002", "type Login/password ab&cd", "click Login/login", "wait 1.5");
        Assert.Equal("1", Engine.sceneName);
    }

    [Fact]
    public void the_game_buttons_move_between_scenes_and_quit_ends()
    {
        scene("1");
        // Hockey's exit returns to login scene 0, and the login exit sets Engine.quit.
        run("click Thousand/games/hockey");
        Assert.Equal("hockey", Engine.sceneName);
        run("click Hockey/exit");
        Assert.Equal("0", Engine.sceneName);
        run("click Login/exit");
        Assert.True(Engine.quit);
    }
}
