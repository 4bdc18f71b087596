using System;

/// <summary>
/// Arguments of an abort key event; bzc tells whether the abort is to be carried out.
/// </summary>
public class ct : EventArgs
{
    public bool bzc;
}
