/*
 * Holds the description of one target for passing to a workflow: the constructor takes a name,
 * type, constant, optional XML, prism id, prism mode and tiltable flag, and keeps each in a
 * readonly field. Get-only properties hand them back one to one. Nothing can change them
 * afterwards, so one instance can be passed between steps without being altered.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Holds information about a target
    /// </summary>
    public class TargetArgsInfo
    {
        /// <summary>
        /// Default constructor 
        /// </summary>
        /// <param name="sCustomTargetName">Name of the target</param>
        /// <param name="iChangeTargetType">Type of target</param>
        /// <param name="dChangeTargetConstant">Constant</param>
        /// <param name="sChangeTargetXML">XML if one exists</param>
        /// <param name="iChangeTargetPrismID">Prism id</param>
        /// <param name="iChangeTargetPrismMode">Prism mode</param>
        /// <param name="bChangeTargetUseTiltable">Use tiltable prisms</param>
        public TargetArgsInfo(NLSmartString sCustomTargetName,
            int iChangeTargetType,
            double dChangeTargetConstant,
            NLSmartString sChangeTargetXML,
            int iChangeTargetPrismID,
            int iChangeTargetPrismMode,
            bool bChangeTargetUseTiltable)
        {
            // Each argument is stored without any check, so a null name or XML string, or any
            // integer for type, prism id or mode, is kept and later returned exactly as passed.
            m_sCustomTargetName = sCustomTargetName;
            m_iChangeTargetType = iChangeTargetType;
            m_dChangeTargetConstant = dChangeTargetConstant;
            m_sChangeTargetXML = sChangeTargetXML;
            m_iChangeTargetPrismID = iChangeTargetPrismID;
            m_iChangeTargetPrismMode = iChangeTargetPrismMode;
            m_bChangeTargetUseTiltable = bChangeTargetUseTiltable;
        }
        /// <summary>
        /// The properties only have getters and their fields are readonly, so a changed target
        /// needs a new instance rather than an update to this one.
        /// </summary>
        public NLSmartString CustomTargetName { get { return m_sCustomTargetName; } }
        public int ChangeTargetType { get { return m_iChangeTargetType; } }
        public double ChangeTargetConstant { get { return m_dChangeTargetConstant; } }
        public NLSmartString ChangeTargetXML { get { return m_sChangeTargetXML; } }
        public int ChangeTargetPrismID { get { return m_iChangeTargetPrismID; } }
        public int ChangeTargetPrismMode { get { return m_iChangeTargetPrismMode; } }
        public bool ChangeTargetUseTiltable { get { return m_bChangeTargetUseTiltable; } }

        /// <summary>
        /// Assigned only in the constructor, as readonly requires.
        /// </summary>
        private readonly NLSmartString m_sCustomTargetName;
        private readonly int m_iChangeTargetType;
        private readonly double m_dChangeTargetConstant;
        private readonly NLSmartString m_sChangeTargetXML;
        private readonly int m_iChangeTargetPrismID;
        private readonly int m_iChangeTargetPrismMode;
        private readonly bool m_bChangeTargetUseTiltable;
    }
}
