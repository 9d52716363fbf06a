using System;

namespace RalmeTec
{
  /// <summary>
  /// One row of the recipe table. The grid shows the public properties in this order, so grid
  /// column n is table column n; column 0 is the row number.
  /// </summary>
  public class RTrow
  {
    public RTrow(int rowNo)
    {
      Row = rowNo;
    }

    public int Row { get; private set; }
    public Double Col1_Real { get; set; }
    public Double Col2_Real { get; set; }
    public Int32 Col3_I24 { get; set; }
    public Int32 Col4_I24 { get; set; }
    public Int32 Col5_I24 { get; set; }
    public Int64 Col6_I48 { get; set; }
    public Int64 Col7_I48 { get; set; }
    public Int64 Col8_I48 { get; set; }
    public Int64 Col9_I48 { get; set; }

    public void Reset()
    {
      Col1_Real = 0;
      Col2_Real = 0;
      Col3_I24 = 0;
      Col4_I24 = 0;
      Col5_I24 = 0;
      Col6_I48 = 0;
      Col7_I48 = 0;
      Col8_I48 = 0;
      Col9_I48 = 0;
    }
  }
}
