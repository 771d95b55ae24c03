/*
 * Writes narrow ticket PDFs into per-scene folders under Application.dataPath/printHistory, sends
 * them to the system printer, and runs a reprint panel that lists the saved tickets. GenerateFile
 * builds the ticket for scene 1 and the other non-hockey scenes and hands scene 3 to
 * generateTextFile. Both methods store the new file's location in path and end by calling
 * PrintFiles, which starts the shell print verb on that file. reprint prunes the current scene's
 * folder and fills the reprintObj rows. pathSelect then records the clicked row in
 * CurrentDataPath, which ReprintButton and ViewFile act on, so a row must be selected before
 * either of them does anything. The seventyFiveMM toggle chooses between a 180-point-wide layout
 * with larger text and a 210-point-wide layout with smaller text.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using iTextSharp.text;
using iTextSharp.text.pdf;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Diagnostics;
using Font = iTextSharp.text.Font;
using Image = iTextSharp.text.Image;
using Debug = UnityEngine.Debug;

/// <summary>
/// State lives in public fields set in the Unity inspector. reprint, GenerateFile, generateTextFile
/// and ReprintButton read wheelrotation without a null check, so it must be assigned before any of
/// them runs.
/// </summary>
public class printThousand : MonoBehaviour
{
    public List<string> numsTot = new List<string>();
    public List<string> combinations = new List<string>();
    /// <summary>
    /// Location of the most recently generated ticket PDF. GenerateFile or generateTextFile sets it
    /// and PrintFiles reads it. It stays null until the first ticket is built, and PrintFiles
    /// treats null as nothing to print.
    /// </summary>
    public string path;
    /// <summary>
    /// Supplies all the game data the tickets print: TmainLogic's sceneNum, betMoney, betvalue and
    /// multiplier, the seventyFiveMM layout toggle, and the fields rows read for scene 3.
    /// </summary>
    public apiMain wheelrotation;
    public long codeDemo;
    private int tickNumT;
    private string columns;
    /// <summary>
    /// Full path of the PDF chosen in the reprint panel. pathSelect sets it and closePrint clears
    /// it, and ReprintButton and ViewFile only act on a non-null value.
    /// </summary>
    public string CurrentDataPath;
    /// <summary>
    /// Row widgets of the reprint panel, filled by reprint. Each row holds a file path, a button
    /// and a label.
    /// </summary>
    public rePrintTwelve[] reprintObj;
    private string columnS;
    /// <summary>
    /// reprint keeps no + 1 PDFs in a folder and deletes older ones, so reprintObj needs at least
    /// no + 1 rows or the row loop runs past the array.
    /// </summary>
    public int no;
    private string fileName;
    public newTabWebgl newtab;
    public RawImage imBar;
    Texture2D tex;
    /// <summary>
    /// The row last clicked, captured by pathSelect.
    /// </summary>
    private rePrintTwelve selectedRow;
    private string jk;
    private string lastTicketNum;
    public GameObject rePrintObj;
    public TextMeshProUGUI tmp;
    /// <summary>
    /// Allocates the 256 by 256 texture once when the component starts.
    /// </summary>
    public void Start()
    {
        tex = new Texture2D(256, 256);
    }
    /// <summary>
    /// Picks the history folder from the scene number, deletes the oldest PDFs beyond the retention
    /// count, then writes the remaining files into the panel rows and opens the panel. Scene 3 maps
    /// to hockey, scene 1 to thousand and every other scene to future, matching the folders
    /// GenerateFile and generateTextFile write to.
    /// </summary>
    public void reprint()
    {
        string folderPath ="";

        if (wheelrotation.TmainLogic.sceneNum== 3)
        {
            folderPath = Application.dataPath + "/printHistory/hockey/";

        }
        else if (wheelrotation.TmainLogic.sceneNum == 1)
        {
            folderPath = Application.dataPath + "/printHistory/thousand/";
        }
        else
        {
            folderPath = Application.dataPath + "/printHistory/future/";
        }
        // DirectoryInfo does not create the folder, so GetFiles below throws
        // DirectoryNotFoundException if this scene's folder does not exist yet.
        DirectoryInfo di = new DirectoryInfo(folderPath);


        // index ends as the number of files to delete and y counts the files seen, so index
        // becomes max(0, count − no − 1). With no = 7 and 10 PDFs, y runs from 0 to 9, only y = 8
        // and y = 9 exceed 7, and the two oldest files are removed, leaving 8.
        int index = 0;
        int y = 0;

        List<FileInfo> s = new List<FileInfo>();

        // The listing is sorted oldest first, so the oldest files get deleted.
        foreach (FileInfo fi in di.GetFiles("*.pdf").OrderBy(f => f.LastWriteTime))
        {
            s.Add(fi);
            if (y > no)
            {
                index++;

            }
            y++;
        }

        if (index > 0)
        {

            // s is in the same oldest-first order, so deleting its first index entries removes
            // exactly the surplus old files.
            for (int i = 0; i < index; i++)
            {
                s[i].Delete();
            }
        }


        // The folder is listed again after the deletes so the rows only show files that still
        // exist. The capacity of 8 is only a starting size, and the list grows if more files
        // remain.
        List<FileInfo> files = new List<FileInfo>(8);
        foreach (FileInfo fi in di.GetFiles("*.pdf").OrderBy(f => f.LastWriteTime))
        {
            files.Add(fi);
        };


        index = 0;
        // Walks the listing backwards, so the newest file fills the first row.
        for (int x = files.Count - 1; x >= 0; x--)
        {
            Debug.Log(x);

            // The row keeps the absolute path so that pathSelect can pass it to ReprintButton and
            // ViewFile later.
            reprintObj[index].dataPath = files[x].DirectoryName + Path.DirectorySeparatorChar + files[x].Name;
            
            // Files whose names contain rep or del get a disabled button. ReprintButton's output
            // always ends in reprinted.pdf, so a reprinted ticket cannot be reprinted again from
            // this panel.
            if (files[x].Name.Contains("rep") || files[x].Name.Contains("del"))
            {
                reprintObj[index].button.interactable = false;
            }
            else
            {
                reprintObj[index].button.interactable = true;
            }
            // Turns the stored file name back into readable text. It drops the four-character .pdf
            // extension, restores the colons that were saved as underscores, and widens each (
            // separator into a gap. For example, 123(10_30_00(100(.pdf shows as 123, 10:30:00 and
            // 100 spaced apart, with trailing spaces where the last ( was.
            string shown = files[x].Name.Substring(0, files[x].Name.Length - 4).Replace("_", ":").Replace("(", "                ");
            reprintObj[index].textName.text = shown;

            index++;

        }
            
        
      

        rePrintObj.SetActive(true);
    }
    /// <summary>
    /// Clearing the selection makes a later ReprintButton call stop at its file-not-found branch,
    /// because File.Exists returns false for null. It also makes ViewFile do nothing.
    /// </summary>
    public void closePrint()
    {
        CurrentDataPath = null;
    }
    /// <summary>
    /// Works only when called from a row button's click. It reads the UI object the EventSystem
    /// currently has selected, which must be a row GameObject with a rePrintTwelve component,
    /// otherwise reading dataPath on the next line throws.
    /// </summary>
    public void pathSelect()
    {
        selectedRow = EventSystem.current.currentSelectedGameObject.GetComponent<rePrintTwelve>();
        CurrentDataPath = selectedRow.dataPath;
        fileName = selectedRow.textName.text;
    }
    /// <summary>
    /// Copies the selected PDF to a new file with reprinted added before the extension, stamps the
    /// current time on its last page, deletes the original, then sends the copy to the printer. If
    /// the selected file is gone, it logs and returns before touching the delete button or printing
    /// anything.
    /// </summary>
    public void ReprintButton()
    {
        
        string newFilePath = "";
        if (File.Exists(CurrentDataPath))
        {
            // Removes the four-character .pdf suffix so the new name becomes, for example,
            // 123(10_30_00(100(reprinted.pdf. The rep in that name is what later disables the row
            // in reprint.
            string withoutExtension = CurrentDataPath.Substring(0, CurrentDataPath.Length - 4);
            UnityEngine.Debug.Log("file found");
            newFilePath = withoutExtension + "reprinted.pdf";
            
            // The delete of the original comes after both using blocks, so the reader and stamper
            // have released the source and finished writing the copy before it is removed.
            using (PdfReader reader = new PdfReader(CurrentDataPath))
            {
                using (PdfStamper stamper = new PdfStamper(reader, new FileStream(newFilePath, FileMode.Create)))
                {

                    // The stamp goes on the last page, which for a one-page ticket is page 1.
                    int pagenum = reader.NumberOfPages;
                    PdfContentByte over = stamper.GetOverContent(pagenum);

                    // The baseline is the page top − 48 − 12, which is 60 points below the top
                    // edge. On the 800-point-high tickets this class writes, that is y = 740,
                    // drawn from the left edge at x = 0.
                    float pageSizeTop = reader.GetPageSize(pagenum).Top - 48;
                    Debug.Log(pageSizeTop);
                    float baseline = pageSizeTop - 12;
                    Font font;
                    font = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);

                    // DateTime.Now.ToString() uses the current culture's default pattern, so the
                    // stamped time format follows the system locale.
                    Paragraph pg = new Paragraph(String.Format("    Reprint Time : " + DateTime.Now.ToString()), font);
                 
                    // A PdfGState with no properties set is applied, so it changes no opacity or
                    // blending for the stamped text.
                    PdfGState graphicState = new PdfGState();
            
                    over.SetGState(graphicState);
                    ColumnText.ShowTextAligned(over, Element.ALIGN_LEFT, new Phrase(pg), 0, baseline, 0);
                    // Closing the stamper is what writes the finished, stamped copy out to
                    // newFilePath.
                    stamper.Close();
                }

            };


            // The unstamped original is removed once the copy exists, so the folder keeps only the
            // reprinted version of this ticket.
            File.Delete(CurrentDataPath);
        }
        else
        {
            // file not found
            UnityEngine.Debug.Log("file not found");
            return;
        }



        try
        {

            // The delete button on TmainLogic is disabled as soon as a reprint is sent to the
            // printer.
            wheelrotation.TmainLogic.deleteButton.interactable = false;
            // printedPath captures the selection at this moment, so the Exited handler checks that
            // same path even if CurrentDataPath changes before printing ends.
            string printedPath = CurrentDataPath;




            // UseShellExecute must be true for the Print verb to work. The OS runs the print
            // command registered for .pdf files on newFilePath, so the output depends on the
            // installed PDF handler.
            var process = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Normal,
                    UseShellExecute = true,
                    FileName = newFilePath,
                    Verb = "Print"
                }
            };

            process.Start();
            process.EnableRaisingEvents = true;
            // Exited is raised on a thread-pool thread once the print handler's process ends, so
            // the handler must not touch Unity objects. It only checks and deletes a file, then
            // disposes the process.
            process.Exited += (sender, e) =>
            {


                // checking and deleting exited file   
                if (File.Exists(printedPath))
                {
                    File.Delete(printedPath);
                }
                else
                {
                    // file not found
                    UnityEngine.Debug.LogWarning("File not found: ");
                }
                process.Dispose();
            };

        }
        catch (Exception ex)
        {
            UnityEngine.Debug.Log(ex);


        }






    }
    /// <summary>
    /// Builds and prints a ticket PDF from the current bets. In both layouts scene 3 goes to
    /// generateTextFile and returns there, and that method prints its own ticket. time must be
    /// parseable by DateTime.Parse, which otherwise throws a FormatException, and the colons in
    /// time become underscores in the file name.
    /// </summary>
    public void GenerateFile(string tickNum, string time, string re)
    {

        string timeChange;


        if (wheelrotation.seventyFiveMM.isOn)
        {
            if (wheelrotation.TmainLogic.sceneNum == 3)
            {
                generateTextFile(tickNum, time, re);
                return;
            }


            // Colons are not allowed in Windows file names, so 10:30:00 becomes 10:30:00 with
            // underscores, 10_30_00, and reprint reverses this when labelling the rows.
            timeChange = time.Replace(":", "_");

            if (wheelrotation.TmainLogic.sceneNum == 3)
            {
                path = Application.dataPath + "/printHistory/hockey/" + tickNum + "(" + timeChange + "(" + wheelrotation.TmainLogic.betMoney.ToString() + "(" + ".pdf";
            }
            else if (wheelrotation.TmainLogic.sceneNum == 1)
            {
                // The name joins ticket, time and points with ( and adds a trailing ( before .pdf.
                // Points here are betMoney × 2, so ticket 123 at 10:30:00 with betMoney 50 gives
                // thousand/123(10_30_00(100(.pdf.
                path = Application.dataPath + "/printHistory/thousand/" + tickNum + "(" + timeChange + "(" + (wheelrotation.TmainLogic.betMoney * 2) + "(" + ".pdf";
            }
            else
            {
                path = Application.dataPath + "/printHistory/future/" + tickNum + "(" + timeChange + "(" + (wheelrotation.TmainLogic.betMoney * 2) + "(" + ".pdf";
            }


            // OpenOrCreate with Write access reuses an existing file of the same name instead of
            // failing. Printing the same ticket number, time and points again therefore writes
            // into the earlier file from its start.
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {

                // The page is 180 by 800 points with 1-point margins on every side. The other
                // layout below is 210 points wide.
                Document doc = new Document(new iTextSharp.text.Rectangle(180, 800), 1, 1, 1, 1);

                // GetInstance binds the writer to fs before doc.Open, and doc.Open must happen
                // before any doc.Add call.
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                doc.Open();
                doc.NewPage();






                Paragraph p;

                Font f = FontFactory.GetFont("Arial", 12, Font.BOLD, BaseColor.Black);
                p = new Paragraph(String.Format("                        " + loginID.logedId), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                // h:mm gives a 12-hour time without an AM/PM marker, so a parsed 14:05:00 prints
                // as 2:05.
                DateTime myDate = DateTime.Parse(time);
                p = new Paragraph(String.Format(myDate.ToString("h:mm")), f);
                p.Alignment = Element.ALIGN_LEFT;

                doc.Add(p);
                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    // The printed ticket number is tickNum with a fixed 15R prefix. The barcode
                    // below encodes the same string, so the text and the bars carry the same code.
                    p = new Paragraph(String.Format("Ticket Number  : 15R" + tickNum), f);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }
                else
                {
                    p = new Paragraph(String.Format("Ticket Number  : 15R" + tickNum), f);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }

                p = new Paragraph(String.Format("DOP  : " + re), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);
                p = new Paragraph(String.Format("Retailer ID  : " + loginID.logedId + "     10K"), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);


                p = new Paragraph(String.Format("   "), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);


                Font ff = FontFactory.GetFont("Arial", 9, Font.BOLD, BaseColor.Black);

                // The header names four Num/Qty pairs to line up with the four-column bet table
                // below.
                p = new Paragraph(String.Format("Num Qty    Num Qty   Num Qty   Num Qty"), ff);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);


                p = new Paragraph(String.Format("                             "), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                int output = 0;


                Font smallfont = FontFactory.GetFont("Arial", 9, Font.BOLD, BaseColor.Black);



                // Scene 1 adds one cell per betvalue entry, key then value, into a 4-column table.
                // WidthPercentage 105 lets the table run slightly wider than the space between the
                // margins.
                PdfPTable table = new PdfPTable(4);
                table.WidthPercentage = 105;

                if (wheelrotation.TmainLogic.sceneNum == 1)
                {

                    foreach (KeyValuePair<string, int> bet in wheelrotation.TmainLogic.betvalue)
                    {
                        output += 1;
                        columns = "" + bet.Key + "  " + bet.Value;


                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(columns, smallfont)));

                    }
                    // PdfPTable only draws complete rows, so three blank cells (one less than the
                    // column count) finish whatever partial row the bets left. With 6 bets, the
                    // first row holds 4, the second holds 2 plus 2 blanks, and the third blank
                    // sits alone in an unfinished row that is not drawn.
                    for (int i = 0; i < 3; i++)
                    {
                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("   ", smallfont)));
                    }
                }
                else
                {

                    // Other scenes add no bet cells, only these three blanks, which never fill a
                    // 4-cell row.
                    for (int i = 0; i < 3; i++)
                    {
                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("   ", smallfont)));
                    }
                }
                // The table is wrapped in a paragraph with zero indent so it lines up with the
                // text lines above it.
                Paragraph p1 = new Paragraph();
                p1.IndentationLeft = 0;
                table.HorizontalAlignment = Element.ALIGN_LEFT;
                p1.Add(table);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);





                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    p = new Paragraph(String.Format("Qty  : " + wheelrotation.TmainLogic.betMoney / wheelrotation.TmainLogic.multiplier + "          Points  : " + wheelrotation.TmainLogic.betMoney), f);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }

                else
                {
                    // Points printed here are betMoney × 2, the same value used in the file name,
                    // so the ticket and its reprint label agree. For example, betMoney 50 prints
                    // Points : 100.
                    p = new Paragraph(String.Format("Points  : " + wheelrotation.TmainLogic.betMoney * 2), f);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }
               
                // Three blank paragraphs put space between the points line and the barcode.
                p = new Paragraph(String.Format("                                    "), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);
                p = new Paragraph(String.Format("                                    "), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                p = new Paragraph(String.Format("                                    "), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                // The barcode is drawn through the writer's direct content, which is only usable
                // after doc.Open.
                PdfContentByte cb = writer.DirectContent;
                Barcode128 code128 = new Barcode128();
                code128.TextAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                if (wheelrotation.TmainLogic.sceneNum == 1)
                {
                    code128.Code = "15R" + tickNum;
                }
                else
                {
                    code128.Code = "15R" + tickNum;
                }
                code128.StartStopText = false;
                code128.CodeType = iTextSharp.text.pdf.Barcode.EAN13;
                code128.Extended = true;
                // Bars and text are both black, and the image size follows the length of the
                // encoded code.
                Image code128Image = code128.CreateImageWithBarcode(cb, BaseColor.Black, BaseColor.Black);
                // ScaleToFit keeps the aspect ratio inside the given box, and because the box is
                // 1.4 times both dimensions the barcode grows by exactly 1.4. A 100 by 30 image
                // becomes 140 by 42. Only the 180-wide layouts enlarge the barcode.
                code128Image.ScaleToFit(code128Image.Width * 1.4f, code128Image.Height * 1.4f);
                p = new Paragraph("       ");
                // The image sits inline as a Chunk at offset 0,0, after the leading spaces that
                // push it right from the margin.
                p.Add(new Chunk(code128Image, 0, 0));
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                p = new Paragraph(String.Format("FOR AMUSEMENT PURPOSE ONLY."), f);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);


                // doc.Close finishes the PDF and writer.Close follows. Only after both does the
                // using block dispose the stream.
                doc.Close();
                writer.Close();
            }
        }
        else
        {
            if (wheelrotation.TmainLogic.sceneNum == 3)
            {
                generateTextFile(tickNum, time, re);
                return;
            }


            timeChange = time.Replace(":", "_");

            if (wheelrotation.TmainLogic.sceneNum == 3)
            {
                path = Application.dataPath + "/printHistory/hockey/" + tickNum + "(" + timeChange + "(" + wheelrotation.TmainLogic.betMoney.ToString() + "(" + ".pdf";
            }
            else if (wheelrotation.TmainLogic.sceneNum == 1)
            {
                path = Application.dataPath + "/printHistory/thousand/" + tickNum + "(" + timeChange + "(" + (wheelrotation.TmainLogic.betMoney * 2) + "(" + ".pdf";
            }
            else
            {
                path = Application.dataPath + "/printHistory/future/" + tickNum + "(" + timeChange + "(" + (wheelrotation.TmainLogic.betMoney * 2) + "(" + ".pdf";
            }


            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {

                // The 210-point-wide layout uses 8-point text, with three leading spaces on most
                // lines, in place of the 12-point text of the narrower layout.
                Document doc = new Document(new iTextSharp.text.Rectangle(210, 800), 1, 1, 1, 1);

                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                doc.Open();
                doc.NewPage();






                Paragraph p1;

                Font f = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                p1 = new Paragraph(String.Format("                        " + loginID.logedId), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);
                p1 = new Paragraph(String.Format("   " + DateTime.Parse(time).ToString("h:mm")), f);
                p1.Alignment = Element.ALIGN_LEFT;

                doc.Add(p1);
                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    p1 = new Paragraph(String.Format("   Ticket Number  : 15R" + tickNum), f);
                    p1.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p1);
                }
                else
                {
                    p1 = new Paragraph(String.Format("   Ticket Number  : 15R" + tickNum), f);
                    p1.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p1);
                }

                p1 = new Paragraph(String.Format("   DOP    :   " + re), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);
                p1 = new Paragraph(String.Format("   Retailer ID  : " + loginID.logedId + "     10K"), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);


                p1 = new Paragraph(String.Format("   "), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);


                // The header lists three Num/Qty pairs for the 3-column table and uses the 8-point
                // f, where the other layout switches to a 9-point font.
                p1 = new Paragraph(String.Format("   Num   Qty    Num   Qty    Num   Qty"), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);


                p1 = new Paragraph(String.Format("                             "), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);

                int output = 0;


                Font ff = FontFactory.GetFont("Arial", 9, Font.BOLD, BaseColor.Black);
                Font smallfont = FontFactory.GetFont("Arial", 7, Font.BOLD, BaseColor.Black);

                // A width of 65% and the IndentationLeft of 7 below keep the narrower 3-column
                // table off the left edge. The two blank cells close any partial row, because
                // PdfPTable skips incomplete rows.
                PdfPTable table = new PdfPTable(3);
                table.WidthPercentage = 65;


                if (wheelrotation.TmainLogic.sceneNum == 1)
                {

                    foreach (KeyValuePair<string, int> bet in wheelrotation.TmainLogic.betvalue)
                    {
                        output += 1;
                        columns = "" + bet.Key + "      " + bet.Value;


                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(columns, smallfont)));

                    }
                    for (int i = 0; i < 2; i++)
                    {
                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("   ", smallfont)));
                    }
                }
                else
                {

                    for (int i = 0; i < 2; i++)
                    {
                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("   ", smallfont)));
                    }
                }
                Paragraph p = new Paragraph();

                p.IndentationLeft = 7;
                table.HorizontalAlignment = Element.ALIGN_LEFT;
                p.Add(table);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);





                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    p1 = new Paragraph(String.Format("   Qty  : " + wheelrotation.TmainLogic.betMoney / wheelrotation.TmainLogic.multiplier + "          Points  : " + wheelrotation.TmainLogic.betMoney), f);
                    p1.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p1);
                }

                else
                {
                    p1 = new Paragraph(String.Format("   Points  : " + wheelrotation.TmainLogic.betMoney * 2), f);
                    p1.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p1);
                }
                p1 = new Paragraph(String.Format("                                    "), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);

                p1 = new Paragraph(String.Format("                                    "), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);


                PdfContentByte cb = writer.DirectContent;
                Barcode128 code128 = new Barcode128();
                code128.TextAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                if (wheelrotation.TmainLogic.sceneNum == 1)
                {
                    code128.Code = "15R" + tickNum;
                }
                else
                {
                    code128.Code = "15R" + tickNum;
                }
                code128.StartStopText = false;
                code128.CodeType = iTextSharp.text.pdf.Barcode.EAN13;

                code128.Extended = true;
                // There is no ScaleToFit here, so this layout prints the barcode at its natural
                // size.
                Image code128Image = code128.CreateImageWithBarcode(cb, BaseColor.Black, BaseColor.Black);
                p1 = new Paragraph("       ");

                p1.Add(new Chunk(code128Image, 0, 0));

                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);
                p1 = new Paragraph(String.Format("   FOR AMUSEMENT PURPOSE ONLY."), f);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);
                doc.Close();

                writer.Close();
            }
        }
        // Runs after either layout so the freshly closed PDF at path goes straight to the printer.
        // The scene 3 returns above skip this call, because generateTextFile prints for itself.
        PrintFiles();
    }
  
/// <summary>
/// Builds and prints the scene 3 ticket, which lists the entered field rows in place of a bet table
/// and uses the 15P prefix and the PB retailer tag. The layout toggle again chooses a 180-point
/// width with 12-point text or a 210-point width with 8-point text. Points are betMoney without
/// doubling, both in the text and in the hockey file name.
/// </summary>
public void generateTextFile(string tickNum, string time, string re)
    {
        if (wheelrotation.seventyFiveMM.isOn)
        {
            string timeChange;

            timeChange = time.Replace(":", "_");

            if (wheelrotation.TmainLogic.sceneNum == 3)
            {
                // For scene 3 the name carries betMoney as is, so ticket 77 at 9:15:00 with
                // betMoney 40 becomes hockey/77(9_15_00(40(.pdf.
                path = Application.dataPath + "/printHistory/hockey/" + tickNum + "(" + timeChange + "(" + wheelrotation.TmainLogic.betMoney.ToString() + "(" + ".pdf";
            }
            else if (wheelrotation.TmainLogic.sceneNum == 1)
            {
                path = Application.dataPath + "/printHistory/thousand/" + tickNum + "(" + timeChange + "(" + (wheelrotation.TmainLogic.betMoney * 2) + "(" + ".pdf";
            }
            else
            {
                path = Application.dataPath + "/printHistory/future/" + tickNum + "(" + timeChange + "(" + (wheelrotation.TmainLogic.betMoney * 2) + "(" + ".pdf";
            }
            // lastTicketNum is only assigned in this class.
            lastTicketNum = tickNum;


            // ticketString collects field lines until a row with money text flushes them as one
            // paragraph.
            string ticketString = "";
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {

                Document doc = new Document(new iTextSharp.text.Rectangle(180, 800), 1, 1, 1, 1);

                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                doc.Open();
                doc.NewPage();



                Font font;

                Paragraph p;


                font = FontFactory.GetFont("Arial", 12, Font.BOLD, BaseColor.Black);
                p = new Paragraph(String.Format("                        " + loginID.logedId), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);
                p = new Paragraph(String.Format(DateTime.Parse(time).ToString("h:mm")), font);
                p.Alignment = Element.ALIGN_LEFT;


                doc.Add(p);
                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    p = new Paragraph(String.Format("Ticket Number  : 15P" + tickNum), font);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }
                else
                {
                    p = new Paragraph(String.Format("Ticket Number  : 15P" + tickNum), font);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }

                p = new Paragraph(String.Format("DOP    :   " + re), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);
                p = new Paragraph(String.Format("Retailer ID  : " + loginID.logedId + "     PB"), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);


                p = new Paragraph(String.Format("                             "), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                Font ff = FontFactory.GetFont("Arial", 9, Font.BOLD, BaseColor.Black);
                Font smallfont = FontFactory.GetFont("Arial", 7, Font.BOLD, BaseColor.Black);

                PdfPTable table = new PdfPTable(3);
                table.WidthPercentage = 65;

                // Each field with non-empty numbers adds a line "from = numbers| money". With the
                // tick on, the line gets a B suffix and is added only when monText has text; with
                // the tick off, it has no suffix. Lines are written out only when that row's
                // moneyField has text. A row with no money is therefore held and printed with the
                // next row that has money, and held lines after the last such row never print.
                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                   for (int i = 0; i < wheelrotation.fields.Length; i++)
                    {
                        if (wheelrotation.fields[i].numbers.text.Length > 0)
                        {
                            if (wheelrotation.fields[i].tick.isOn)
                            {
                                if (!string.IsNullOrEmpty(wheelrotation.fields[i].monText.text))
                                {
                                    ticketString = ticketString + wheelrotation.fields[i].fromfield.text + " = " + wheelrotation.fields[i].numbers.text + "| " + wheelrotation.fields[i].moneyField.text + "B" + "\n"; 
                                }

                            }
                            else
                            {
                                ticketString = ticketString + wheelrotation.fields[i].fromfield.text + " = " + wheelrotation.fields[i].numbers.text + "| " + wheelrotation.fields[i].moneyField.text + "" + "\n"; 
                            }

                            if (wheelrotation.fields[i].moneyField.text.Length > 0)
                            {
                                // Example: rows (X, 12, no money) then (Y, 34, money 10) come out
                                // as one paragraph, X = 12| over Y = 34| 10, followed by a dashed
                                // line.
                                p = new Paragraph(String.Format(ticketString), font);
                                p.Alignment = Element.ALIGN_LEFT;
                                doc.Add(p);
                                ticketString = "";
                                p = new Paragraph(String.Format("----------------------------------------"), font);
                                p.Alignment = Element.ALIGN_LEFT;
                                doc.Add(p);

                            }

                        }


                    }
                }
                // The 3-column table gets no cells in this method and is still added after the
                // field lines.
                Paragraph p1 = new Paragraph();

                p1.IndentationLeft = 7;
                table.HorizontalAlignment = Element.ALIGN_LEFT;
                p1.Add(table);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);





                // Points is betMoney, undoubled, matching the number in the hockey file name.
                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    p = new Paragraph(String.Format("Points  : " + wheelrotation.TmainLogic.betMoney), font);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }

                p = new Paragraph(String.Format("                                    "), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                p = new Paragraph(String.Format("                                    "), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                p = new Paragraph(String.Format("                                    "), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                PdfContentByte cb = writer.DirectContent;
                Barcode128 code128 = new Barcode128();
                code128.TextAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                if (wheelrotation.TmainLogic.sceneNum == 1)
                {
                    code128.Code = "15P" + tickNum;
                }
                else
                {
                    code128.Code = "15P" + tickNum;
                }
                code128.StartStopText = false;
                code128.CodeType = iTextSharp.text.pdf.Barcode.EAN13;
                code128.Extended = true;
                Image code128Image = code128.CreateImageWithBarcode(cb, BaseColor.Black, BaseColor.Black);
                // Same 1.4 enlargement as the 180-wide layout in GenerateFile.
                code128Image.ScaleToFit(code128Image.Width * 1.4f, code128Image.Height * 1.4f);
                p = new Paragraph("       ");

                p.Add(new Chunk(code128Image, 0, 0));

                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);
                p = new Paragraph(String.Format("FOR AMUSEMENT PURPOSE ONLY."), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                doc.Close();

                writer.Close();
                // PrintFiles runs inside the using block, after doc.Close and writer.Close have
                // finished the PDF at path.
                PrintFiles();
            }
        }
        else
        {
            string timeChange;

            timeChange = time.Replace(":", "_");

            if (wheelrotation.TmainLogic.sceneNum == 3)
            {
                path = Application.dataPath + "/printHistory/hockey/" + tickNum + "(" + timeChange + "(" + wheelrotation.TmainLogic.betMoney.ToString() + "(" + ".pdf";
            }
            else if (wheelrotation.TmainLogic.sceneNum == 1)
            {
                path = Application.dataPath + "/printHistory/thousand/" + tickNum + "(" + timeChange + "(" + (wheelrotation.TmainLogic.betMoney * 2) + "(" + ".pdf";
            }
            else
            {
                path = Application.dataPath + "/printHistory/future/" + tickNum + "(" + timeChange + "(" + (wheelrotation.TmainLogic.betMoney * 2) + "(" + ".pdf";
            }
            lastTicketNum = tickNum;


            string ticketString = "";
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {

                // Same flow on the 210-point page with 8-point text, four leading spaces on each
                // field line and a longer dashed separator to span the wider page.
                Document doc = new Document(new iTextSharp.text.Rectangle(210, 800), 1, 1, 1, 1);

                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                doc.Open();
                doc.NewPage();



                Font font;

                Paragraph p;


                font = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                p = new Paragraph(String.Format("                        " + loginID.logedId), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);
                p = new Paragraph(String.Format("   " + DateTime.Parse(time).ToString("h:mm")), font);
                p.Alignment = Element.ALIGN_LEFT;


                doc.Add(p);
                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    p = new Paragraph(String.Format("   Ticket Number  : 15P" + tickNum), font);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }
                else
                {
                    p = new Paragraph(String.Format("   Ticket Number  : 15P" + tickNum), font);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }

                p = new Paragraph(String.Format("   DOP    :   " + re), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);
                p = new Paragraph(String.Format("   Retailer ID  : " + loginID.logedId + "     PB"), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);


                p = new Paragraph(String.Format("                             "), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                Font ff = FontFactory.GetFont("Arial", 9, Font.BOLD, BaseColor.Black);
                Font smallfont = FontFactory.GetFont("Arial", 7, Font.BOLD, BaseColor.Black);

                PdfPTable table = new PdfPTable(3);
                table.WidthPercentage = 65;

                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    for (int i = 0; i < wheelrotation.fields.Length; i++)
                    {
                        if (wheelrotation.fields[i].numbers.text.Length > 0)
                        {
                            if (wheelrotation.fields[i].tick.isOn)
                            {
                                if (!string.IsNullOrEmpty(wheelrotation.fields[i].monText.text))
                                {
                                    ticketString = ticketString + "    " + wheelrotation.fields[i].fromfield.text + " = " + wheelrotation.fields[i].numbers.text + "| " + wheelrotation.fields[i].moneyField.text + "B" + "\n";
                                }

                            }
                            else
                            {
                                ticketString = ticketString + "    " + wheelrotation.fields[i].fromfield.text + " = " + wheelrotation.fields[i].numbers.text + "| " + wheelrotation.fields[i].moneyField.text + "" + "\n";
                            }

                            if (wheelrotation.fields[i].moneyField.text.Length > 0)
                            {
                                p = new Paragraph(String.Format(ticketString), font);
                                p.Alignment = Element.ALIGN_LEFT;
                                doc.Add(p);
                                ticketString = "";
                                p = new Paragraph(String.Format("------------------------------------------------"), font);
                                p.Alignment = Element.ALIGN_LEFT;
                                doc.Add(p);

                            }

                        }


                    }
                }
                Paragraph p1 = new Paragraph();

                p1.IndentationLeft = 7;
                table.HorizontalAlignment = Element.ALIGN_LEFT;
                p1.Add(table);
                p1.Alignment = Element.ALIGN_LEFT;
                doc.Add(p1);





                if (wheelrotation.TmainLogic.sceneNum == 3)
                {
                    p = new Paragraph(String.Format("Points  : " + wheelrotation.TmainLogic.betMoney), font);
                    p.Alignment = Element.ALIGN_LEFT;
                    doc.Add(p);
                }

                p = new Paragraph(String.Format("                                    "), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                p = new Paragraph(String.Format("                                    "), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                PdfContentByte cb = writer.DirectContent;
                Barcode128 code128 = new Barcode128();
                code128.TextAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                if (wheelrotation.TmainLogic.sceneNum == 1)
                {
                    code128.Code = "15P" + tickNum;
                }
                else
                {
                    code128.Code = "15P" + tickNum;
                }
                code128.StartStopText = false;
                code128.CodeType = iTextSharp.text.pdf.Barcode.EAN13;
                code128.Extended = true;
                // No scaling in this layout, matching the 210-wide branch of GenerateFile.
                Image code128Image = code128.CreateImageWithBarcode(cb, BaseColor.Black, BaseColor.Black);
                p = new Paragraph("       ");

                p.Add(new Chunk(code128Image, 0, 0));

                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);
                p = new Paragraph(String.Format("   FOR AMUSEMENT PURPOSE ONLY."), font);
                p.Alignment = Element.ALIGN_LEFT;
                doc.Add(p);

                doc.Close();

                writer.Close();
                PrintFiles();
            }
        }


    }
    /// <summary>
    /// Sends the PDF at path to the OS print verb. A null path (no ticket built yet) returns at
    /// once, and a missing file is only logged. Start failures, such as no print handler registered
    /// for .pdf, come out as exceptions that are caught and logged instead of reaching the caller.
    /// </summary>
    private void PrintFiles()
    {
        if (path == null)
        {
            return;
        }

        if (File.Exists(path))
        {
            try
            {
                var process = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Normal,
                        UseShellExecute = true,
                        FileName = path,
                        Verb = "Print"
                    }
                };

                process.Start();
                // EnableRaisingEvents is needed for Exited to fire. This handler only disposes the
                // process and leaves the printed file in place, so it stays in the history folder
                // for reprint, unlike the file deleted after a reprint.
                process.EnableRaisingEvents = true;
                process.Exited += (sender, e) =>
                {
                    process.Dispose();
                };


            }
            catch (Exception ex)
            {
                UnityEngine.Debug.Log(ex);


            }


        }
        else
        {
            // file not found
            UnityEngine.Debug.Log("file not found");
        }
    }
    /// <summary>
    /// Passes the selected ticket's path to Application.OpenURL so the system opens it. The length
    /// check skips null and very short values.
    /// </summary>
    public void ViewFile()
    {

        if (CurrentDataPath != null && CurrentDataPath.Length > 2)
        {
            UnityEngine.Debug.Log(CurrentDataPath);
            Application.OpenURL(CurrentDataPath);
        }
    }
}
