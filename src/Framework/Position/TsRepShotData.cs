namespace Brimeto.TELMELIX.Framework.Position
{
    public class TsRepShotData
    {
        public TSShotData m_shotData = new TSShotData();
        public int m_iSet;                      // the current sequence
        public int m_iTotalSet;             // the total count of shot sets

        public double m_dAveragedHA;        // averaged horizontal angle
        public double m_dAveragedVA;        // averaged vertical angle
        public double m_dAveragedSD;        // averaged slope distance

        public double m_dErrorHA;           // error of horizontal angle reading
        public double m_dErrorVA;           // error of vertical angle reading
        public double m_dErrorSD;           // error of slope distance reading

        public TsRepShotData()
        {
            m_shotData.Invalidate();
            m_iSet = 0;
            m_iTotalSet = 0;
            m_dAveragedHA = Brimeto.Notelib.NLConstants.MISSING_VALUE;
            m_dAveragedVA = Brimeto.Notelib.NLConstants.MISSING_VALUE;
            m_dAveragedSD = Brimeto.Notelib.NLConstants.MISSING_VALUE;
            m_dErrorHA = Brimeto.Notelib.NLConstants.MISSING_VALUE;
            m_dErrorVA = Brimeto.Notelib.NLConstants.MISSING_VALUE;
            m_dErrorSD = Brimeto.Notelib.NLConstants.MISSING_VALUE;
        }
    }
}
