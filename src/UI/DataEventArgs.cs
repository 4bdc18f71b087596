/*
 * Event arguments that carry one untyped payload object, which can be replaced after construction.
 */
using System;

namespace Brimeto.TELMELIX.UI
{
  public class DataEventArgs : EventArgs
  {
    private object data;

    public object Data
    {
      get => this.data;
      set => this.data = value;
    }

    /// <summary>
    /// Chains to the payload constructor, so Data starts as null.
    /// </summary>
    public DataEventArgs()
      : this((object) null)
    {
    }

    public DataEventArgs(object data)
    {
      this.Data = data;
    }
  }
}
