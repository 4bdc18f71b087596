using System;

/// <summary>
/// Arguments of an abort key event; Abort tells whether the abort is to be carried out.
/// </summary>
public class AbortKeyEventArgs : EventArgs
{
    public bool Abort;
}
