using System;

namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Holds radio detection information with convinience properties  for UI display .
    /// </summary>
    public class RadioDetectionEventArg:EventArgs
    {
        /// <summary>
        /// gets the whole radiodata string inputs
        /// </summary>
        public string RadioData
        {
            get { return strRadioData; }
        }
        /// <summary>
        /// gets the depth related  (radiodata) string inputs
        /// </summary>
        public string Depth
        {
            get { return strDepth; }
        }
        /// <summary>
        /// gets the FFSTrace  related (radiodata) string inputs
        /// </summary>
        public string FaultFindSignal
        {
            get { return strFaultFindSignal; }
        }
        /// <summary>
        /// gets the LocCurr  related (radiodata) string inputs
        /// </summary>
        public string LocateCurrent
        {
            get { return strLocateCurrent; }
        }
        /// <summary>
        /// gets phase information from (radiodata) string inputs
        /// </summary>
        public string Phase
        {
            get { return strPhase; }
        }
        /// <summary>
        /// gets SignalStrength information from (radiodata) string inputs
        /// </summary>
        public string SignalStrength
        {
            get { return strSignalStrength; }
        }
        /// <summary>
        /// Gets Gain  information from (radiodata) string inputs
        /// </summary>
        public string Gain
        {
            get { return strGain; }
        }
        /// <summary>
        /// Gets FrequencyInHz information from (radiodata) string inputs
        /// </summary>
        public string FrequencyInHz
        {
            get { return strFrequencyInHz; }
        }
        /// <summary>
        /// Gets CurrentDirection information from (radiodata) string inputs
        /// </summary>
        public string CurrentDirection
        {
            get { return strCurrentDirection; }
        }
        /// <summary>
        /// Gets Mode (Manual/Automatic) information from (radiodata) string inputs
        /// </summary>
        public string Mode
        {
            get { return strMode; }
        }
        /// <summary>
        /// gets FileIndex  information from (radiodata) string inputs
        /// </summary>
        public string FileIndex
        {
            get { return strFileIndex; }
        } 
        /// <summary>
        ///  gets ErrorMsg  from the available (radiodata) string inputs 
        /// </summary>
        public string ErrorMsg
        {
            get { return strErrorMsg; }
        }

        private string strRadioData;
        private string strDepth;
        private string strFaultFindSignal;
        private string strLocateCurrent;
        private string strPhase;
        private string strSignalStrength;
        private string strGain;
        private string strFrequencyInHz;
        private string strCurrentDirection;
        private string strMode;
        private string strFileIndex;
        private string strErrorMsg;
       
        /// <summary>
        ///  Gets the individual component from Radio data, which are coma delminated
        /// </summary>
        /// <param name="RadioData">Radio data, which are coma delminated</param>
        public RadioDetectionEventArg(string RadioData)
        {
            // Reference information for the Radio data
            //---------------------------------------------DEPTH-----------------------------------------------------------
            // $PDLCP,DEPTH,0267,04.6,15.1,02.98,07.82,04.60,165.32.*61
            //---------------------------------------------TRACE-----------------------------------------------------------
            //$PDLCP,TRACE,0271,430954,10000, 01.74, 02.46, 0.0,0.0,00010,136, , , , , , , , , *59
            // ------------------------------------------Signal Strength----------------------------------------------------
            //$PDLCP,SIGNAL, *0F
            // ------------------------------------------Signal Not Present-------------------------------------------------
            //$PDLCP,NOSIGNAL, *08
            //------------------------------------------------------------------------------------------------------------

            //0: Signal Strength, Depth, Gain, Channel, Current. are all controlled by the RMH. Any change to these fields 
            //should be done through the RMH Set Parameters dialog.

            //0:$PDLCP
            //1:TYPE SUB REC Index Freq Depth Dir Cur Pwr VPeak VBk VBCurovr VMph Gain Mode ft Ver Year SN VlCurHYLD VDur CRnkIn Unit Peak DELT dB
            //2:$PDLCP
            //3:TYPE SUB REC Index Freq Depth Dir Cur Pwr VPeak VBk VBCurovr VMph Gain Mode ft Ver Year SN VlCurHYLD VDur CRnkIn Unit Peak DELT dB
            //4:RDS, SWEEP, Channel

            //0:$PDLCP
            //1:TRACE
            //2:Subject to change Rec Indx Freq Depth Cur VPeak TraceGoodness isLocking DispMode SWEEP_Res_a1 SWEEP_Res_a2 SWEEP_Res_a3 SWEEP_Res_a4 RDS
            this.strRadioData = RadioData;

            try
            {
                string[] sValuesPerSignalStrength = RadioData.Split(new char[] { ',' });

                if (sValuesPerSignalStrength.Length > 0)
                {
                    // If the signal strength was being sent then
                    if ((sValuesPerSignalStrength[0].Trim().CompareTo(RadioDetectionStrings.RadioDetection_DataDelimeter1) == 0 ||
                         sValuesPerSignalStrength[0].Trim().CompareTo(RadioDetectionStrings.RadioDetection_AlternateDataDelimeter) == 0) &&
                        sValuesPerSignalStrength[1].Trim().CompareTo(RadioDetectionStrings.RadioDetection_DataDelimeter2) == 0)
                    {
                        this.strFileIndex = sValuesPerSignalStrength[3].Trim();
                        this.strMode = sValuesPerSignalStrength[4].Trim(); 
                        this.strFrequencyInHz = sValuesPerSignalStrength[5].Trim(); 
                        this.strDepth = GetOneDecimalValue(sValuesPerSignalStrength[8].Trim(), eValueType.Decimal);
                        this.strFaultFindSignal = sValuesPerSignalStrength[9].Trim();
                        this.strLocateCurrent = sValuesPerSignalStrength[10].Trim();
                        this.strPhase = sValuesPerSignalStrength[11].Trim();
                        this.strSignalStrength = sValuesPerSignalStrength[12].Trim(); 
                        this.strGain = sValuesPerSignalStrength[13].Trim(); 
                    }
                    else if (sValuesPerSignalStrength[0].Trim().CompareTo(RadioDetectionStrings.RadioDetection_DataDelimeter1) == 0)
                    {
                        if (sValuesPerSignalStrength[1].Trim().CompareTo(RadioDetectionStrings.RadioDetection_EnhancedTraceDelimeter) == 0 ||
                            sValuesPerSignalStrength[1].Trim().CompareTo(RadioDetectionStrings.RadioDetection_TraceDelimeter) == 0)
                        {
                            this.strFileIndex = sValuesPerSignalStrength[2].Trim();
                            this.strFrequencyInHz = sValuesPerSignalStrength[4].Trim(); 
                            this.strDepth = GetOneDecimalValue(sValuesPerSignalStrength[5].Trim(), eValueType.MilliMeter);
                            this.strLocateCurrent = sValuesPerSignalStrength[6].Trim();            
                            this.strCurrentDirection = sValuesPerSignalStrength[7].Trim();            
                            this.strMode = sValuesPerSignalStrength[8].Trim();                      
                            this.strGain = sValuesPerSignalStrength[9].Trim();                      
                        }
                    }
                    else
                        this.strErrorMsg = this.strRadioData;
                }
            }
            catch
            {
                this.strErrorMsg = this.strRadioData;
            }
        }

        /// <summary>
        /// Gets the one decimal value for the given value type
        /// </summary>
        private string GetOneDecimalValue(string strValue, eValueType outValueType)
        {
            double fValue = 0;
            try
            {
                fValue = double.Parse(strValue, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch { }
            switch (outValueType)
            {
                case eValueType.MilliMeter:
                    fValue /= 1000;
                    break;
                case eValueType.Centi:
                    fValue /= 100;
                    break;
                case eValueType.Feet:
                    fValue *= 0.3048;
                    break;
            }
            return fValue.ToString("0.0");
        }
        
        
        private enum eValueType
        {
            MilliMeter =0,
            Centi =1,
            Decimal=2,
            Feet=3
        }
       
    }
}
