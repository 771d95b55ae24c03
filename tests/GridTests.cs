/*
 * Drives the Thousand grid (scene "1") and the Future grid through clicks, keys and typed stakes,
 * then checks thousandmainLogic's betvalue keys, the per-set row totals and the bet and win
 * labels. In Thousand a key is series digit, set digit and two-digit number, so 3207 is series 3,
 * set 2, number 07; in Future it is the set letter followed by the number. The asserted totals
 * weight each set by its index plus one unless F3 is on, and the bet sums the weighted rows.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The grid's booking across series × sets, its rows and totals, and its toggles.</summary>
public class GridTests : Game
{
    /// <summary>
    /// Resolved on each read, so it follows whichever scene the test last opened: the Future object
    /// in the future scene, Thousand otherwise.
    /// </summary>
    thousandmainLogic main
    {
        get { return find<thousandmainLogic>(Engine.sceneName == "future" ? "Future" : "Thousand"); }
    }

    /// <summary>Series 0 and 3 with sets 0 and 2 ticked, 20 on number 07.</summary>
    void bookAcross()
    {
        scene("1");
        run("click Thousand/seriesTick/3", "click Thousand/setsTick/2", "type Thousand/grid/7 20");
    }

    [Fact]
    public void a_stake_books_every_selected_series_and_set_on_its_weighted_row()
    {
        bookAcross();
        // Row 0 holds 2 × 20 = 40; row 2 holds 2 × 20 × 3 = 120 since set 2 weighs 3; the bet is
        // their sum, 160.
        Assert.Equal(new[] { "0007", "0207", "3007", "3207" }, main.betvalue.Keys);
        Assert.Equal("40", show("Thousand/rows/total0"));
        Assert.Equal("120", show("Thousand/rows/total2"));
        Assert.Equal("160", show("Thousand/bet"));
    }

    [Fact]
    public void a_new_stake_moves_the_rows_by_the_difference_and_zero_removes_it()
    {
        bookAcross();
        // Retyping 5 moves each row by the change: row 0 to 2 × 5 = 10, row 2 to 2 × 5 × 3 = 30.
        run("type Thousand/grid/7 5");
        Assert.Equal("10", show("Thousand/rows/total0"));
        Assert.Equal("30", show("Thousand/rows/total2"));
        run("type Thousand/grid/7 0");
        Assert.Empty(main.betvalue);
        Assert.Equal("0", show("Thousand/bet"));
        // A row with nothing booked shows a blank label rather than 0.
        Assert.Equal("", show("Thousand/rows/total2"));
    }

    [Fact]
    public void column_row_and_all_entries_stake_their_buttons()
    {
        scene("1");
        run("type Thousand/columnStake/7 5");
        // A column stake books one last digit down all ten numbers, 07 to 97; F7 clears them
        // before the row stake books 30 to 39, and the all entry books 100 numbers at 2 each for
        // 200.
        Assert.Equal(Enumerable.Range(0, 10).Select(i => "00" + i + "7"), main.betvalue.Keys);
        run("key F7", "type Thousand/rowStake/30 5");
        Assert.Equal(Enumerable.Range(30, 10).Select(i => "00" + i), main.betvalue.Keys);
        run("type Thousand/allStake 2");
        Assert.Equal(100, main.betvalue.Count);
        Assert.Equal("200", show("Thousand/bet"));
    }

    [Fact]
    public void advance_draws_multiply_the_stake_and_the_payout()
    {
        scene("1");
        main.datevalue2 = DateTime.Today.AddHours(21);
        // Three draws turn the 20 stake into a bet of 60, and chip 20 makes the win 60 × 20 =
        // 1200.
        run("type Thousand/grid/7 20", "key F5", "type Thousand/advance/draws 3", "click Thousand/advance/close", "click Thousand/chips/20");
        Assert.Equal("60", show("Thousand/bet"));
        Assert.Equal("1200", show("Thousand/win"));
        // Asking for 4 draws leaves none selected, and the bet falls back to the single-draw 20.
        run("key F5", "type Thousand/advance/draws 4");
        Assert.Equal("20", show("Thousand/bet"));
        Assert.Empty(main.apimain.advancebet.selectedTimes);
    }

    [Fact]
    public void unticking_a_series_or_a_set_takes_its_stakes_off()
    {
        bookAcross();
        // Unticking series 3 drops its two keys, leaving 20 + 20 × 3 = 80; unticking set 2 then
        // leaves only 0007 at 20, which the grid still shows.
        run("click Thousand/seriesTick/3");
        Assert.Equal(new[] { "0007", "0207" }, main.betvalue.Keys);
        Assert.Equal("80", show("Thousand/bet"));
        run("click Thousand/setsTick/2");
        Assert.Equal(new[] { "0007" }, main.betvalue.Keys);
        Assert.Equal("20", show("Thousand/bet"));
        Assert.Equal("20", show("Thousand/grid/7"));
    }

    [Fact]
    public void ticking_a_set_books_a_changed_shown_stake_on_its_own_row()
    {
        scene("1");
        // F3 removes the weights and series/3 shows series 3 alone; the 30 typed while set 5 is
        // shown is booked on set 0 too when it is ticked, replacing the 20 there, so both rows
        // read 30 and the bet is 60.
        run("key F3", "click Thousand/series/3", "type Thousand/grid/7 20", "click Thousand/sets/5", "type Thousand/grid/7 30", "click Thousand/setsTick/0");
        Assert.Equal(30, main.betvalue["3007"]);
        Assert.Equal("30", show("Thousand/rows/total0"));
        Assert.Equal("30", show("Thousand/rows/total5"));
        Assert.Equal("60", show("Thousand/bet"));
    }

    [Fact]
    public void a_single_series_click_selects_only_it_and_shows_its_results()
    {
        bookAcross();
        // The shown set stays 2, so cell 7 is named 4207, row 0 covers 4000-4099 and the last
        // results run from the 40 block to the 49 block.
        run("click Thousand/series/4");
        Assert.Equal(new[] { 4 }, Enumerable.Range(0, 10).Where(i => main.seriesBool[i]));
        Assert.Equal("4207", show("Thousand/grid/7/name"));
        Assert.Equal("4000-4099", show("Thousand/rows/range0"));
        Assert.StartsWith("40", show("Thousand/lastResult/0"));
        Assert.StartsWith("49", show("Thousand/lastResult/9"));
    }

    [Fact]
    public void a_single_set_click_selects_only_it_and_reloads_its_stakes()
    {
        bookAcross();
        // Set 5 has nothing at 07, so the cell is blank; back on set 2 it shows series 3's booked
        // 20 and the border takes set 2's colour.
        run("click Thousand/sets/5");
        Assert.Equal(new[] { 5 }, Enumerable.Range(0, 10).Where(i => main.setsBool[i]));
        Assert.Equal("", show("Thousand/grid/7"));
        run("click Thousand/sets/2");
        Assert.Equal("3207", show("Thousand/grid/7/name"));
        Assert.Equal("20", show("Thousand/grid/7"));
        Assert.Equal(main.borderColor[2], main.border.color);
    }

    [Fact]
    public void all_series_books_the_shown_stakes_in_every_series_and_unticking_wipes_them()
    {
        scene("1");
        // All series books the shown 20 on 07 in each of ten series, so row 0 is 10 × 20 = 200; a
        // second click removes every stake and zeroes every row but keeps series 9 selected.
        run("type Thousand/grid/7 20", "click Thousand/allSeries");
        Assert.Equal(Enumerable.Range(0, 10).Select(i => i + "007"), main.betvalue.Keys);
        Assert.Equal("200", show("Thousand/rows/total0"));
        run("click Thousand/allSeries");
        Assert.Empty(main.betvalue);
        Assert.All(main.rowInts, r => Assert.Equal(0, r));
        Assert.Equal(new[] { 9 }, Enumerable.Range(0, 10).Where(i => main.seriesBool[i]));
    }

    [Fact]
    public void all_sets_books_the_shown_stakes_in_every_set_at_its_weight()
    {
        scene("1");
        // The weights 1 to 10 add to 55, so ten sets at 20 give 20 × 55 = 1100.
        run("type Thousand/grid/7 20", "click Thousand/allSets/0");
        Assert.Equal(Enumerable.Range(0, 10).Select(i => "0" + i + "07"), main.betvalue.Keys);
        Assert.Equal("1100", show("Thousand/bet"));
    }

    [Fact]
    public void the_first_half_books_the_future_sets_a_to_j()
    {
        scene("future");
        // The first half covers sets A to J, so 10 on number 05 at weights 1 to 10 gives 10 × 55 =
        // 550.
        run("type Future/grid/5 10", "click Future/half/0");
        Assert.Equal("ABCDEFGHIJ".Select(c => c + "05"), main.betvalue.Keys);
        Assert.Equal("550", show("Future/bet"));
    }

    [Fact]
    public void future_series_and_set_ticks_keep_the_keys_under_the_set_labels()
    {
        scene("future");
        // Future keys hold no series, so ticking series 3 adds no key while ticking set 2 adds
        // C05, and unticking set 2 takes it off; pressing all sets twice leaves set 19 alone
        // selected with no exception logged.
        run("type Future/grid/5 10", "click Future/seriesTick/3", "click Future/setsTick/2");
        Assert.Equal(new[] { "A05", "C05" }, main.betvalue.Keys);
        run("click Future/setsTick/2");
        Assert.Equal(new[] { "A05" }, main.betvalue.Keys);
        run("click Future/allSets/0", "click Future/allSets/0");
        Assert.Equal(new[] { 19 }, Enumerable.Range(0, 20).Where(i => main.setsBool[i]));
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void clear_wipes_the_ticket_and_keeps_the_shown_series_and_set()
    {
        bookAcross();
        // F7 empties the ticket but keeps series 3 and set 2, the last ticked, as the shown ones,
        // and leaves series tick 0 off.
        run("key F7");
        Assert.Empty(main.betvalue);
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 10).Where(i => main.seriesBool[i]));
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 10).Where(i => main.setsBool[i]));
        Assert.False(find<UnityEngine.UI.Toggle>("Thousand/seriesTick/0").isOn);
    }

    [Fact]
    public void patta_arrow_keys_move_across_and_down_the_rows()
    {
        scene("future");
        // Focus steps by one across and by ten down: RightArrow goes from cell 4 to 5, DownArrow
        // from 5 to 15.
        run("type Future/patta/4/number 1", "key RightArrow");
        Assert.Same(Engine.Find("Future/patta/5/number"), UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);
        run("key DownArrow");
        Assert.Same(Engine.Find("Future/patta/15/number"), UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);
    }
}
