/*
 * Declares a registry of component objects and a per-component version warning, whose options
 * combine as bit flags.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Utilities
{
    /// <summary>
    /// The Flags attribute with None as 0 and ForceCheck as 1 lets callers test ForceCheck with a
    /// bitwise AND.
    /// </summary>
    [Flags]
    public enum DisplayVersionWarningFlags
    {
        None = 0,
        ForceCheck = 1
    }

    public interface IComponentController
    {
        List<IComponentObject> Components { get; }
        void RegisterComponent(IComponentObject component);
        void UnregisterComponent(IComponentObject component);

        void DisplayVersionWarning(IComponentObject componentObject, DisplayVersionWarningFlags flags);
    }
}
