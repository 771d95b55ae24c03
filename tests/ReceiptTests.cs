/*
 * Saves bets in the thousand and hockey scenes and inspects the PDF written to the print history.
 * It reads the file name, the text returned by JobTests.pdfText, and the page width from
 * PdfReader. It also checks the reprint list's length and that a sale refused for user 1002 writes
 * no file.
 */
using System.IO;
using iTextSharp.text.pdf;
using UnityEngine;
using Xunit;

/// <summary>The receipt's name and content, its reprint, and a refused sale.</summary>
public class ReceiptTests : Game
{
    [Fact]
    public void a_thousand_receipt_names_ticket_time_and_points_and_lists_the_bets()
    {
        scene("1");
        run("type Thousand/grid/7 20", "click Thousand/save");
        string receipt = Assert.Single(receipts("thousand"));
        // The name holds user 1001, a time of two digit pairs ending in 00, and 40 points, each
        // followed by "(".
        Assert.Matches(@"^1001\(\d\d_\d\d_00\(40\(\.pdf$", Path.GetFileName(receipt));
        string text = JobTests.pdfText(receipt);
        // Cell 7 prints as 0007, two spaces before its stake of 20 on the default 180-wide page.
        Assert.Contains("(0007  20)", text);
        Assert.Contains("(Points  : 40)", text);
        Assert.Equal(180, new PdfReader(receipt).GetPageSize(1).Width);
    }

    [Fact]
    public void without_the_75mm_toggle_the_receipt_is_210_wide()
    {
        scene("1");
        // Clicking the 75mm toggle turns it off here, giving a 210-wide page and a six-space gap.
        run("click Thousand/75mm", "type Thousand/grid/7 20", "click Thousand/save");
        string receipt = Assert.Single(receipts("thousand"));
        Assert.Equal(210, new PdfReader(receipt).GetPageSize(1).Width);
        Assert.Contains("(0007      20)", JobTests.pdfText(receipt));
    }

    [Fact]
    public void a_hockey_receipt_lists_the_ticked_rows_under_15P()
    {
        scene("hockey");
        run("type Hockey/pb/0/from 0512", "type Hockey/pb/0/digits 123", "key LeftShift", "type Hockey/pb/0/money 10", "click Hockey/save");
        string receipt = Assert.Single(receipts("hockey"));
        // One ticked row with values 05 and 12, digits 1 2 3 and money 10 puts 90 in the name,
        // nine units of 10.
        Assert.Matches(@"\(90\(\.pdf$", receipt);
        string text = JobTests.pdfText(receipt);
        Assert.Contains("15P1001", text);
        // The row prints as values = digits | money followed by B, under the 15P1001 heading.
        Assert.Contains("05 12 = 1 2 3| 10B", text);
    }

    [Fact]
    public void the_reprint_list_keeps_the_newest_twelve()
    {
        scene("1");
        for (int i = 0; i < 14; i++)
        {
            // Fourteen receipts numbered 100 to 113 are written before the list is opened.
            File.WriteAllText(Path.Combine(data, "printHistory", "thousand", 100 + i + "(10_00_00(20(.pdf"), "");
        }
        run("click Thousand/list");
        // After the list opens, twelve files remain, and the twelfth reprint button, index 11, is
        // enabled.
        Assert.Equal(12, receipts("thousand").Length);
        Assert.True(find<rePrintTwelve>("Thousand/reprint/11").button.interactable);
    }

    [Fact]
    public void a_refused_sale_prints_nothing_and_keeps_the_stakes()
    {
        // User 1002's stake of 600 is refused with an insufficient-balance log line, no receipt is
        // written and the bet total still reads 600.
        scene("1", "1002");
        run("type Thousand/grid/7 600", "click Thousand/save");
        Assert.Empty(receipts("thousand"));
        Assert.Contains("Ticket not saved: Insufficient balance", log.ToString());
        Assert.Equal("600", show("Thousand/bet"));
    }
}
