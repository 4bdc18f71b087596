using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources.Strings;



namespace Brimeto.TELMELIX.UI
{
  /// <summary>
  /// Base data grid dynamic cell
  /// </summary>
  public abstract class BaseDataGridDynamicCell : IDataGridDynamicCell
  {
    #region Member Variables

    private readonly NLSmartString ssColumnHeaderText;

    #endregion

    #region IDataGridDynamicCell Members

    public abstract DataGridDynamicCellTypes CellType { get; }
    public virtual bool IsValueValid { get { return (true); } }
    public abstract bool IsReadOnly { get; set; }

    /// <summary>
    /// Column header text
    /// </summary>
    public NLSmartString ColumnHeaderText
    {
      get
      {
        return (ssColumnHeaderText);
      }
    }
    #endregion


    #region Constructors/Destructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="colHeaderText">Text to be displayed in column header</param>
    public BaseDataGridDynamicCell(NLSmartString colHeaderText)
    {
      ssColumnHeaderText = colHeaderText;

    }	//BaseDataGridDynamicCell()

    #endregion
  }

  /// <summary>Read-only text control cell</summary>
  public class DataGridReadonlyCell : BaseDataGridDynamicCell
  {
    private NLSmartString ssText;

    #region IDataGridDynamicCell Members

    public override DataGridDynamicCellTypes CellType
    {
      get
      {
        return (DataGridDynamicCellTypes.ReadonlyTextBox);
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        // This cell is always read-only, so there is no set operation
        return (true);
      }
      set { }
    }
    #endregion

    /// <summary>Text for the cell</summary>
    public NLSmartString Text
    {
      get
      {
        return (ssText);
      }
      set
      {
        ssText = value;
      }
    }

    /// <summary>ToString override</summary>
    /// <returns>String representation of the dynamic cell</returns>
    public override string ToString()
    {
      return (ssText.ToString());
    }

    #region Constructors/Destructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="text">Text to be displayed in control</param>
    /// <param name="colHeaderText">Text to be displayed in column header</param>
    public DataGridReadonlyCell(NLSmartString text, NLSmartString colHeaderText) : base(colHeaderText)
    {
      ssText = text;

    }	//DataGridReadonlyCell()

    #endregion
  }

  /// <summary>Data grid bitmap control cell</summary>
  public class DataGridBitmapControlCell : DataGridReadonlyCell
  {
    private NLSmartBitmap ssBitmap;		// bitmap for control

    #region IDataGridDynamicCell Members

    public override DataGridDynamicCellTypes CellType
    {
      get
      {
        return (DataGridDynamicCellTypes.BitmapControl);
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        // This cell is always read-only, so there is no set operation
        return (true);
      }
      set { }
    }
    #endregion

    /// <summary>Bitmap for control</summary>
    public NLSmartBitmap Bitmap
    {
      get
      {
        return (ssBitmap);
      }
    }

    #region Constructors/Destructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="text">Text to be displayed in control</param>
    /// <param name="bitmap">Bitmap for control</param>
    /// <param name="colHeaderText">Text to be displayed in column header</param>
    public DataGridBitmapControlCell(NLSmartString text, NLSmartBitmap bitmap, NLSmartString colHeaderText) : base(text, colHeaderText)
    {
      ssBitmap = bitmap;

    }	//DataGridBitmapControlCell()

    #endregion
  }
}
