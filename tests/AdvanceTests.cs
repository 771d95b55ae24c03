/*
 * Drives the card-game and football scenes through their advance panels, pinning each scene's
 * current draw time (dateValue5) before the panel opens so the listed draws do not depend on the
 * clock. The assertions read back the panel's remaining-draw count, the first listed time, which
 * rows are ticked for a typed draw count, and the bet shown after closing or clearing.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The card-game and football advance panels: their draw lists and counts.</summary>
public class AdvanceTests : Game
{
    [Fact]
    public void the_card_game_starts_at_the_next_quarter_hour_and_football_at_this_one()
    {
        scene("cardGame");
        DateTime card = find<mainLogicATwo>("CardGame").dateValue5;
        scene("football");
        DateTime football = find<mainLogicATwo3>("Football").dateValue5;
        // The two draws are a quarter hour apart: at 10:07 football sits at 10:00 and the card
        // game at 10:15, and the last check keeps football within the past 15 minutes.
        Assert.Equal(15, (card - football).TotalMinutes);
        Assert.Equal(0, football.Minute % 15);
        Assert.InRange(DateTime.Now - football, TimeSpan.Zero, TimeSpan.FromMinutes(15));
    }

    [Fact]
    public void before_ten_the_lists_start_at_the_first_draw()
    {
        scene("cardGame");
        // 8:00 is before the first draw, so each list starts at 10:00 and shows 48 remaining.
        find<mainLogicATwo>("CardGame").dateValue5 = DateTime.Today.AddHours(8);
        run("click CardGame/open");
        Assert.Equal("Remaining Draw : 48", show("CardGame/advance/total"));
        Assert.Equal("10:00", show("CardGame/advance/times/0/time"));
        scene("football");
        find<mainLogicATwo3>("Football").dateValue5 = DateTime.Today.AddHours(8);
        run("click Football/open");
        Assert.Equal("Remaining Draw : 48", show("Football/advance/total"));
        Assert.Equal("10:00", show("Football/advance/times/0/time"));
    }

    [Fact]
    public void a_draw_count_past_the_list_ticks_nothing()
    {
        scene("cardGame");
        find<mainLogicATwo>("CardGame").dateValue5 = DateTime.Today.AddHours(21);
        // At 21:00 the list is short, so typing 5 ticks none rather than part of it; typing 3,
        // which fits, ticks exactly three.
        run("click CardGame/open", "type CardGame/advance/draws 5");
        Assert.DoesNotContain(find<cardGameAdvance>("CardGame/advance").timeToogles, t => t.thisToggle.isOn);
        run("type CardGame/advance/draws 3");
        Assert.Equal(3, find<cardGameAdvance>("CardGame/advance").timeToogles.Count(t => t.thisToggle.isOn));
    }

    [Fact]
    public void closing_counts_the_ticked_draws_and_clear_unticks_them()
    {
        scene("football");
        find<mainLogicATwo3>("Football").dateValue5 = DateTime.Today.AddHours(20);
        // At 20:00 the list begins after the running draw, so entry 1 is 20:30 and entry 4 is
        // 21:15; two ticked draws close with a bet of 20.
        run("click Football/open", "click Football/advance/times/1", "click Football/advance/times/4", "click Football/advance/close");
        footballAdvanceBet panel = find<footballAdvanceBet>("Football/advance");
        Assert.Equal(new[] { DateTime.Today.AddHours(20.5).ToString("t"), DateTime.Today.AddHours(21.25).ToString("t") }, panel.selectedTimes);
        Assert.Equal("20", show("Football/bet"));
        // panel is the object read before the clear, so its emptied selection and the bet of 0
        // show the clear took effect.
        run("click Football/open", "click Football/advance/clear");
        Assert.Empty(panel.selectedTimes);
        Assert.Equal("0", show("Football/bet"));
    }
}
