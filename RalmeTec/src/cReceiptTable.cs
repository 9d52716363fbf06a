/*
 * Keeps a 32-row table of nine numeric columns (two Double, three Int32, four Int64) in RTrow
 * objects and binds it to a grid. It moves the table to and from four places: the Core.c3 config
 * arrays, an online link over a COM port, CSV files, and grid edits. The online paths first read
 * the order code, which sets the shared OnlineError flag. Only if that succeeds do they read or
 * write object 1900+column with the 1-based row as subindex. The file paths store each cell under
 * the key (1900+column)*1000+row and parse it back the same way.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace RalmeTec
{
  public class cReceiptTable
  {
    

    private const int MaxRow = 32;
    private const int MaxCol = 11;

    /// <summary>
    /// One entry per table row in display order, so rows[r] holds row r+1; the grid binds to this
    /// same list.
    /// </summary>
    private List<RTrow> rows;
    /// <summary>
    /// Set by each ONLINE_ method; true means the last online call failed. The upload and download
    /// loops read it after each call.
    /// </summary>
    private Boolean OnlineError;



    /// <summary>
    /// RTrow gets its 1-based row number, and ResetTable runs only after all MaxRow entries exist,
    /// since it indexes every one.
    /// </summary>
    public cReceiptTable()
    {
      rows = new List<RTrow>();
      for (int i = 1; i <= MaxRow; i++)
      {
        rows.Add(new RTrow(i));
      }

      ResetTable();
    }


    public void ResetTable()
    {
      for (int i = 0; i < MaxRow; i++)
      {
        rows[i].Reset();
      }

    }


    /// <summary>
    /// Uses 0-based row indexes with columns 1 to 9, unlike the 1-based rows of the online and file
    /// paths. Integer columns are cut toward zero by the casts, so 3.9 becomes 3. Returns true
    /// whatever the reads give.
    /// </summary>
    public Boolean ReadfromC3MGR()
    {
      for (int i = 0; i < MaxRow; i++)
      {
        rows[i].Col1_Real = Core.c3.IPC_RdCFG_DblArrValue(i, 1, 0);
        rows[i].Col2_Real = Core.c3.IPC_RdCFG_DblArrValue(i, 2, 0);
        rows[i].Col3_I24 = (Int32)Core.c3.IPC_RdCFG_DblArrValue(i, 3, 0);
        rows[i].Col4_I24 = (Int32)Core.c3.IPC_RdCFG_DblArrValue(i, 4, 0);
        rows[i].Col5_I24 = (Int32)Core.c3.IPC_RdCFG_DblArrValue(i, 5, 0);
        rows[i].Col6_I48 = (Int64)Core.c3.IPC_RdCFG_DblArrValue(i, 6, 0);
        rows[i].Col7_I48 = (Int64)Core.c3.IPC_RdCFG_DblArrValue(i, 7, 0);
        rows[i].Col8_I48 = (Int64)Core.c3.IPC_RdCFG_DblArrValue(i, 8, 0);
        rows[i].Col9_I48 = (Int64)Core.c3.IPC_RdCFG_DblArrValue(i, 9, 0);
      }
      return true;
    }


    /// <summary>
    /// Mirror of ReadfromC3MGR. Integer columns widen to Double, so every Int32 and 48-bit value
    /// fits exactly. Returns true unconditionally.
    /// </summary>
    public Boolean WritetoC3MGR()
    {
      for (int i = 0; i < MaxRow; i++)
      {
        Core.c3.IPC_WrCFG_DblArrValue(i, 1, rows[i].Col1_Real);
        Core.c3.IPC_WrCFG_DblArrValue(i, 2, rows[i].Col2_Real);
        Core.c3.IPC_WrCFG_DblArrValue(i, 3, (Double)rows[i].Col3_I24);
        Core.c3.IPC_WrCFG_DblArrValue(i, 4, (Double)rows[i].Col4_I24);
        Core.c3.IPC_WrCFG_DblArrValue(i, 5, (Double)rows[i].Col5_I24);
        Core.c3.IPC_WrCFG_DblArrValue(i, 6, (Double)rows[i].Col6_I48);
        Core.c3.IPC_WrCFG_DblArrValue(i, 7, (Double)rows[i].Col7_I48);
        Core.c3.IPC_WrCFG_DblArrValue(i, 8, (Double)rows[i].Col8_I48);
        Core.c3.IPC_WrCFG_DblArrValue(i, 9, (Double)rows[i].Col9_I48);
      }
      return true;
    }




    /// <summary>
    ///   Returns: value valid?
    /// </summary>
    private Boolean GUI_SetNewValue(Int32 row, Int32 col, String value)
    {
      // Returns false only when a column 3 to 9 value does not parse as an integer, for example
      // "1.5" or an empty string. Rows or columns below 1, columns 1 and 2, and columns above 9
      // all give true.
      Boolean result = true;

      if ((row < 1) || (col < 1)) return result;

      if ((col > 0) && (col < 3))
      {
        return result;
      }


      if ((col > 2) && (col < 6))
      {
        try
        {
          Int32 I24 = Int32.Parse(value);

          // Bounds are the signed 24-bit range, -2^23 to 2^23-1.
          if (I24 > 8388607) I24 = 8388607;
          if (I24 < -8388608) I24 = -8388608;

        }
        catch
        {
          result = false;
        }
        return result;
      }

      if ((col > 5) && (col < 10))
      {
        try
        {
          Int64 I48 = Int64.Parse(value);

          // Bounds are the signed 48-bit range, -2^47 to 2^47-1.
          if (I48 > 140737488355327) I48 = 140737488355327;
          if (I48 < -140737488355328) I48 = -140737488355328;

        }
        catch
        {
          result = false;
        }
        return result;
      }

      return result;
    }


    private void GUI_SetValue(Int32 row, Int32 col, Double value)
    {
      // Row is 1-based and checked against MaxRow. A column outside 1 to 9 matches no branch and
      // changes nothing. Integer columns truncate, so -2.7 stores -2.
      if ((row < 1) || (row > MaxRow)) return;
      Int32 r = row - 1;
      if (col == 1)
      {
        rows[r].Col1_Real = value;
      }
      if (col == 2)
      {
        rows[r].Col2_Real = value;
      }
      if (col == 3)
      {
        rows[r].Col3_I24 = (Int32)value;
      }
      if (col == 4)
      {
        rows[r].Col4_I24 = (Int32)value;
      }
      if (col == 5)
      {
        rows[r].Col5_I24 = (Int32)value;
      }
      if (col == 6)
      {
        rows[r].Col6_I48 = (Int64)value;
      }
      if (col == 7)
      {
        rows[r].Col7_I48 = (Int64)value;
      }
      if (col == 8)
      {
        rows[r].Col8_I48 = (Int64)value;
      }
      if (col == 9)
      {
        rows[r].Col9_I48 = (Int64)value;
      }
    }


    private String GUI_GetValueStr(Int32 row, Int32 col)
    {
      // ToString uses the current culture, so a Double may come out as "1,5". GUI_Save separates
      // fields with ';' so the comma does not clash.
      if ((row < 1) || (row > MaxRow)) return "";
      Int32 r = row - 1;
      if (col == 1)
      {
        return rows[r].Col1_Real.ToString();
      }
      if (col == 2)
      {
        return rows[r].Col2_Real.ToString();
      }
      if (col == 3)
      {
        return rows[r].Col3_I24.ToString();
      }
      if (col == 4)
      {
        return rows[r].Col4_I24.ToString();
      }
      if (col == 5)
      {
        return rows[r].Col5_I24.ToString();
      }
      if (col == 6)
      {
        return rows[r].Col6_I48.ToString();
      }
      if (col == 7)
      {
        return rows[r].Col7_I48.ToString();
      }
      if (col == 8)
      {
        return rows[r].Col8_I48.ToString();
      }
      if (col == 9)
      {
        return rows[r].Col9_I48.ToString();
      }
      return "";
    }




    private String GUI_GetLabelText(Int32 row, Int32 col)
    {
      // Column 0 of the grid shows only the row number. Other columns pick one of three format
      // strings by column group and pass 1900+col, row and col as {0}, {1} and {2}. For column 4,
      // row 3, text 2005 is formatted with 1904, 3 and 4.
      if (col < 1)
      {
        return row.ToString();
      }
      if (col < 3)
      {
        return String.Format(Core.DB_GetGuiStr(2002), 1900 + col, row, col);
      }
      if (col < 6)
      {
        return String.Format(Core.DB_GetGuiStr(2005), 1900 + col, row, col);
      }
      if (col < 10)
      {
        return String.Format(Core.DB_GetGuiStr(2009), 1900 + col, row, col);
      }
      return "??";
    }
    

    public void GUI_RefreshList()
    {
      // The grid edits the RTrow objects in rows directly, so any code path that changes rows
      // shows up after a Refresh.
      Core.dcpConfig.wz10ReceiptTable.grid.DataSource = rows;
      Core.dcpConfig.wz10ReceiptTable.grid.MultiSelect = false;
      Core.dcpConfig.wz10ReceiptTable.grid.ShowEditingIcon = true;
      Core.dcpConfig.wz10ReceiptTable.grid.Columns[0].ReadOnly = true;
      Core.dcpConfig.wz10ReceiptTable.grid.Columns[0].Frozen = true;
    }






    private String ONLINE_RdC3OrderCode()
    {
      // Reads subindexes 2 and 3 of object 1 and joins them. OnlineError is cleared only when both
      // reads succeed. If only the first works, its part is still returned while the flag stays
      // set.
      String result = "";
      String szResult = "";
      OnlineError = true;
      if (Core.c3.IPC_ONLINE_RdObj(1, 2, ref szResult))
      {
        result = szResult;
        if (Core.c3.IPC_ONLINE_RdObj(1, 3, ref szResult))
        {
          result = result + szResult;
          OnlineError = false;
        }
      }
      return result;
    }


    private Boolean ONLINE_RdObj(Int32 row, Int32 col)
    {
      String value = "0";
      // The flag stays set unless both the read and the parse succeed. A parse failure, or a row
      // outside 1 to MaxRow that throws on rows[r], is caught and leaves the cell unchanged.
      OnlineError = true;
      if (Core.c3.IPC_ONLINE_RdObj(1900 + col, row, ref value))
      {
        // The reply text is passed through C3_DecimalPointCorrection before the culture-dependent
        // Parse calls.
        value = Core.c3.C3_DecimalPointCorrection(value);
        try
        {
          int r = row - 1;
          if (col == 1)
          {
            rows[r].Col1_Real = Double.Parse(value);
          }
          if (col == 2)
          {
            rows[r].Col2_Real = Double.Parse(value);
          }
          if (col == 3)
          {
            rows[r].Col3_I24 = Int32.Parse(value);
          }
          if (col == 4)
          {
            rows[r].Col4_I24 = Int32.Parse(value);
          }
          if (col == 5)
          {
            rows[r].Col5_I24 = Int32.Parse(value);
          }
          if (col == 6)
          {
            rows[r].Col6_I48 = Int64.Parse(value);
          }
          if (col == 7)
          {
            rows[r].Col7_I48 = Int64.Parse(value);
          }
          if (col == 8)
          {
            rows[r].Col8_I48 = Int64.Parse(value);
          }
          if (col == 9)
          {
            rows[r].Col9_I48 = Int64.Parse(value);
          }


          
          OnlineError = false;
        }
        catch
        {
        }
        return !OnlineError;
      }
      return !OnlineError;
    }


    private Boolean ONLINE_WrObj(Int32 row, Int32 col)
    {
      String value = "";
      // Row is not range-checked here; callers pass 1 to MaxRow. A column outside 1 to 9 sends an
      // empty string.
      int r = row - 1;
      if (col == 1)
      {
        value = rows[r].Col1_Real.ToString();
      }
      if (col == 2)
      {
        value = rows[r].Col2_Real.ToString();
      }
      if (col == 3)
      {
        value = rows[r].Col3_I24.ToString();
      }
      if (col == 4)
      {
        value = rows[r].Col4_I24.ToString();
      }
      if (col == 5)
      {
        value = rows[r].Col5_I24.ToString();
      }
      if (col == 6)
      {
        value = rows[r].Col6_I48.ToString();
      }
      if (col == 7)
      {
        value = rows[r].Col7_I48.ToString();
      }
      if (col == 8)
      {
        value = rows[r].Col8_I48.ToString();
      }
      if (col == 9)
      {
        value = rows[r].Col9_I48.ToString();
      }

      
      // The object is 1900 + col, and the subindex is the row.
      OnlineError = !Core.c3.IPC_ONLINE_WrObj(1900 + col, row, value);
      return !OnlineError;
    }







    public Boolean GUI_UploadFromC3()
    {
      // The port is opened before the order-code read, because that read is also the link test
      // that decides whether any cell is read.
      Core.c3.IPC_COM_OpenComPort();

      Core.dcpConfig.wz10ReceiptTable.tpbar.Minimum = 1;
      Core.dcpConfig.wz10ReceiptTable.tpbar.Maximum = MaxRow;
      Core.dcpConfig.wz10ReceiptTable.tpbar.Visible = true;
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.BackColor = Core.colSeldelioGold;
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.Text = "Upload from "+ ONLINE_RdC3OrderCode();
      Core.dcpConfig.wz10ReceiptTable.statusStrip1.Update();

      

      if (!OnlineError)
      {
        // Each cell is tried even after a failure, so one bad reply does not stop the rest. The
        // progress bar range 1 to MaxRow matches r. The statusStrip Update calls repaint during
        // this blocking loop.
        for (int r = 1; r <= MaxRow; r++)
        {
          Core.dcpConfig.wz10ReceiptTable.tpbar.Value = r;
          Core.dcpConfig.wz10ReceiptTable.statusStrip1.Update();
          for (int c = 1; c <= 9; c++)
          {
            ONLINE_RdObj(r, c);
          }
        }
      }
      else
      {
        Core.dcpConfig.GUI_ShowErrorMessage(1000);
      }




      Core.dcpConfig.wz10ReceiptTable.tpbar.Visible = false;

      Core.c3.IPC_COM_CloseComPort();
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.Text = "";
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.BackColor = Core.dcpConfig.wz10ReceiptTable.BackColor;
      Core.dcpConfig.wz10ReceiptTable.Refresh();
      Core.dcpConfig.wz10ReceiptTable.tpbar.Visible = false;
      // Returns true even when the link check or cell reads failed.
      return true;
    }




    

    public Boolean GUI_DownloadToC3()
    {
      Core.c3.IPC_COM_OpenComPort();
      Core.dcpConfig.wz10ReceiptTable.tpbar.Minimum = 1;
      Core.dcpConfig.wz10ReceiptTable.tpbar.Maximum = MaxRow;
      Core.dcpConfig.wz10ReceiptTable.tpbar.Visible = true;
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.BackColor = Color.Yellow;
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.Text = "Download to "+ ONLINE_RdC3OrderCode();
      Core.dcpConfig.wz10ReceiptTable.statusStrip1.Update();



      if (!OnlineError)
      {
        for (int r = 1; r <= MaxRow; r++)
        {
          Core.dcpConfig.wz10ReceiptTable.tpbar.Value = r;
          Core.dcpConfig.wz10ReceiptTable.statusStrip1.Update();
          // Unlike the upload, the first failed write stops both loops. Later cells keep their old
          // device values.
          for (int c = 1; c <= 9; c++)
          {
            ONLINE_WrObj(r, c);
            if (OnlineError) break;
          }
          if (OnlineError) break;
        }
      }
      else
      {
        Core.dcpConfig.GUI_ShowErrorMessage(1000);
      }




      Core.dcpConfig.wz10ReceiptTable.tpbar.Visible = false;

      Core.c3.IPC_COM_CloseComPort();
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.Text = "";
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.BackColor = Core.dcpConfig.wz10ReceiptTable.BackColor;
      Core.dcpConfig.wz10ReceiptTable.tpbar.Visible = false;
      Core.dcpConfig.wz10ReceiptTable.Refresh();
      return true;
    }




    public void GUI_CellSelected(DataGridViewCellEventArgs e)
    {
      // RowIndex is 0-based, so 1 is added. A header click gives RowIndex -1 and therefore row 0.
      Core.dcpConfig.wz10ReceiptTable.tlblInfo1.Text = GUI_GetLabelText(1 + e.RowIndex, e.ColumnIndex);
    }



    public void GUI_Save()
    {
      SaveFileDialog saveFD = new SaveFileDialog();
      saveFD.Title = "Rezepttabelle speichern";
      saveFD.Filter = "csv|*.csv";
      if (saveFD.ShowDialog() != DialogResult.OK) return;

      TextWriter tw = new StreamWriter(saveFD.FileName);
      // GUI_Load splits on CRLF only, so the lines end in CRLF on every platform.
      tw.NewLine = "\r\n";


      // Header line: date, time, domain, user and machine. GUI_Load skips it because its first
      // field does not parse as an integer key.
      tw.WriteLine(String.Format("{0};{1};{2};{3};{4}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(),
                                                        Environment.UserDomainName, Environment.UserName, Environment.MachineName));


      for (int r = 1; r <= MaxRow; r++)
      {
        for (int c = 1; c <= 9; c++)
        {
          // Writes 32 × 9 = 288 lines. For row 5, column 3: "1903005;<value>;Obj 1903.5;C3R5". The
          // first field is the key ImportCell decodes.
          tw.WriteLine(String.Format("{0};{1};Obj {2}.{3};C{4}R{3}", (1900 + c) * 1000 + r, GUI_GetValueStr(r, c), 1900 + c, r, c));
        }
      }
      tw.Close();
      // Opens the saved file with the program the shell associates with .csv.
      System.Diagnostics.Process.Start(saveFD.FileName);
    }




    private Boolean ImportCell(String s)
    {
      // Only the first two fields are used; the object and cell labels GUI_Save adds are ignored.
      String[] args = s.Split(';');

      if (args.Length < 2) return false;
      try
      {
        int key = Int32.Parse(args[0]);
        // Key 1903005 gives nObj 1903, nRow 5 and Col 3. A negative or short key falls outside
        // 1901 to 1909 and is rejected.
        int nObj = key / 1000;
        if ((nObj < 1901) || (nObj > 1909)) return false;
        int nRow = key - nObj * 1000;
        if ((nRow < 1) || (nRow > MaxRow)) return false;
        int Col = nObj - 1900;

        // Double.Parse uses the current culture, so a file loads correctly with the culture that
        // saved it. Integer columns are truncated in GUI_SetValue.
        Double val = Double.Parse(args[1]);
        GUI_SetValue(nRow, Col, val);
        return true;
      }
      catch
      {
        return false;
      }
    }



    public void GUI_Load()
    {
      OpenFileDialog loadFD = new OpenFileDialog();
      loadFD.Title = "Rezepttabelle laden";
      loadFD.Filter = "csv|*.csv";
      if (loadFD.ShowDialog() != DialogResult.OK) return;
      
      String s = "";

      System.IO.StreamReader file = new StreamReader(loadFD.FileName, Encoding.Default);
      s = file.ReadToEnd();
      file.Close();
      // Only CRLF splits lines. A file whose lines end in LF alone stays one line whose first
      // field is the header date, so no cell is imported.
      s = s.Replace("\r\n", "@");

      String[] lines = s.Split('@');

      foreach (String line in lines)
      {
        // Bad or foreign lines return false and are skipped, so a partial file updates only the
        // cells it names.
        ImportCell(line);
      }

      

      // The grid is bound to rows, so the Refresh redraws it with the imported values.
      Core.dcpConfig.wz10ReceiptTable.Refresh();
    }






  }
}
