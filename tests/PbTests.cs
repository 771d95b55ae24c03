/*
 * Types into the numbered rows under Hockey/pb and reads back both the shown text and each row's
 * allValuesSend list. It checks how typed values and dash ranges expand and how a value already
 * held by another row is dropped. It also checks how LeftShift applies the repeat check and the
 * tick, and how the stake and win are shown.
 */
using UnityEngine;
using Xunit;

/// <summary>The PB rows: range parsing, duplicates across rows, the repeat check and the stakes.</summary>
public class PbTests : Game
{
    /// <summary>
    /// Fetches row i's pattaIndiField so tests can read its parsed values and fields directly.
    /// </summary>
    pattaIndiField row(int i)
    {
        return find<pattaIndiField>("Hockey/pb/" + i);
    }

    [Fact]
    public void values_and_ranges_are_parsed_into_two_digit_values()
    {
        scene("hockey");
        run("type Hockey/pb/0/from 05-08", "type Hockey/pb/1/from 1522", "type Hockey/pb/2/from 12-05");
        Assert.Equal(new[] { "05", "06", "07", "08" }, row(0).allValuesSend);
        // Four digits typed together split into two two-digit values shown with a space.
        Assert.Equal("15 22", show("Hockey/pb/1/from"));
        Assert.Equal(new[] { "15", "22" }, row(1).allValuesSend);
        // Row 2 keeps only "12-", and 05, which row 0 already holds, is absent from its values.
        Assert.Equal("12-", show("Hockey/pb/2/from"));
        Assert.DoesNotContain("05", row(2).allValuesSend);
        // 30-33 and 31-32 overlap, yet each value appears once and in order.
        run("type Hockey/pb/3/from 30-3331-32");
        Assert.Equal(new[] { "30", "31", "32", "33" }, row(3).allValuesSend);
    }

    [Fact]
    public void a_value_already_in_another_row_is_dropped()
    {
        scene("hockey");
        run("type Hockey/pb/0/from 05-08", "type Hockey/pb/1/from 060710");
        // 060710 splits into 06, 07 and 10; 06 and 07 lie in row 0's range 05-08, so only 10
        // remains.
        Assert.Equal("10", show("Hockey/pb/1/from"));
        Assert.Equal(new[] { "10" }, row(1).allValuesSend);
        run("type Hockey/pb/2/from 06-07");
        // A range made only of values held elsewhere leaves the row with no values.
        Assert.Empty(row(2).allValuesSend);
    }

    [Fact]
    public void the_repeat_check_drops_a_repeated_digit_and_a_lone_value_is_not_ticked()
    {
        scene("hockey");
        run("type Hockey/pb/0/from 05", "type Hockey/pb/0/digits 112", "key LeftShift");
        // 112 repeats the 1, so the digits become 1 2 and monNums counts 2; with a single from
        // value the row stays unticked.
        Assert.Equal("1 2", show("Hockey/pb/0/digits"));
        Assert.Equal(2, row(0).monNums);
        Assert.Equal("off", show("Hockey/pb/0/tick"));
    }

    [Fact]
    public void a_ticked_row_after_an_unticked_one_groups_them_and_prices_the_pair_sums()
    {
        scene("hockey");
        run("type Hockey/pb/0/from 05", "type Hockey/pb/0/digits 12", "key LeftShift");
        run("type Hockey/pb/1/from 07", "type Hockey/pb/1/digits 345", "key LeftShift", "type Hockey/pb/1/money 10");
        // Money 10 gives a stake of 60, six units of 10, and the win shows the same 60; row 0's
        // from field is locked once the rows are grouped.
        Assert.Equal("60", show("Hockey/pb/1/stake"));
        Assert.False(row(0).fromfield.interactable);
        Assert.Equal("60", show("Hockey/win"));
    }

    [Fact]
    public void ticking_a_row_clears_the_rows_below_it()
    {
        scene("hockey");
        run("type Hockey/pb/1/from 20", "type Hockey/pb/0/from 0512", "type Hockey/pb/0/digits 1", "key LeftShift");
        Assert.Equal("on", show("Hockey/pb/0/tick"));
        // Ticking row 0 empties row 1, which was filled first.
        Assert.Equal("", show("Hockey/pb/1/from"));
    }

    [Fact]
    public void space_puts_a_range_dash_at_the_caret_and_F7_clears_the_rows()
    {
        scene("hockey");
        run("type Hockey/pb/0/from 05", "key Space");
        // Space after 05 inserts the dash at the caret.
        Assert.Equal("05-", show("Hockey/pb/0/from"));
        run("type Hockey/pb/0/digits 3", "key F7");
        Assert.Equal("", show("Hockey/pb/0/from"));
        Assert.Equal("", show("Hockey/pb/0/digits"));
    }
}
