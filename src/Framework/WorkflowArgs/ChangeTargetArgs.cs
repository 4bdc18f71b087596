using System.IO;
using System.Linq;
using System.Xml;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class ChangeTargetArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Target parameter
        /// </summary>
        public const string CHANGE_TARGET_NAME_PARAMS = "CHANGE_TARGET_NAME_PARAMS";

        /// <summary>
        /// Target mode used
        /// </summary>
        public const string CHANGE_TARGET_TYPE_PARAMS = "CHANGE_TARGET_TYPE_PARAMS";

        /// <summary>
        /// Target constant parameter
        /// </summary>
        public const string CHANGE_TARGET_CONSTANT_PARAMS = "CHANGE_TARGET_CONSTANT_PARAMS";

        /// <summary>
        /// Change Target PrismID parameter 
        /// </summary>
        public const string CHANGE_TARGET_PRISMID_PARAMS = "CHANGE_TARGET_PRISMID_PARAMS";

        /// <summary>
        /// Change Target constant mode parameters
        /// </summary>
        public const string CHANGE_TARGET_PRISMMODE_PARAMS = "CHANGE_TARGET_PRISMMODE_PARAMS";
        public const string CHANGE_TARGET_USE_TILTABLE_PRISM_PARAMS = "CHANGE_TARGET_USE_TILTABLE_PRISM_PARAMS";

        /// <summary>
        /// Change Target XML parameters
        /// </summary>
        public const string CHANGE_TARGET_XML_PARAMS = "CHANGE_TARGET_XML_PARAMS";

        // used for telling SCS500 and the controller the Height of Target and Height of Vertical Offset are used for excavator applications
        public const string Height_of_target_excavator = "Height_of_target_excavator";
        public const string Height_of_vertical_offset_excavator = "Height_of_vertical_offset_excavator";
        public const string Indicate_Machine_Type = "INDICATE_MACHINE_TYPE";
        public const string Target_ID = "TARGET_ID";

        /// <summary>
        /// Common argument settings used by all Change Target args defined within this class
        /// </summary>
        static ArgSettings m_DummyArgSettings;

        /// <summary>
        /// Target parameter
        /// </summary>
        public static StringParam CustomTargetName;

        /// <summary>
        /// Target mode parameter
        /// </summary>
        public static IntParam ChangeTargetType;

        /// <summary>
        /// Target type constant parameter
        /// </summary>
        public static DoubleParam ChangeTargetConstant;

        /// <summary>
        /// Target constant XML parameter
        /// </summary>
        public static StringParam ChangeTargetXML;

        /// <summary>
        /// Change Target prism ID parameter
        /// </summary>
        public static IntParam ChangeTargetPrismID;

        /// <summary>
        /// Change Target prism mode parameter
        /// </summary>
        public static IntParam ChangeTargetPrismMode;
        public static BoolParam ChangeTargetUseTiltable;


        // new for Excavator applications to be send to SCS500 and controller
        public static DoubleParam Height_of_Target_Excavator;
        public static DoubleParam Height_of_Vertical_Offset_Excavator;
        public static IntParam IndicateMachineType;
        public static IntParam TargetID;


        /// <summary>
        /// The target constant of the named custom target, or an invalid value if it cannot be found.
        /// </summary>
        /// <param name="targetName">Custom Target Name</param>
        /// <returns></returns>
        public static double GetCustomTargetConstant(string targetName)
        {
            try
            {
                string changeTargetXMLData = ChangeTargetXML.StringValue;
                if (string.IsNullOrEmpty(changeTargetXMLData))
                {
                    return Brimeto.Notelib.NLConstants.MISSING_VALUE;
                }

                CustomTargetDataSet ctTrgDS = new CustomTargetDataSet();
                using (StringReader stringRedaer = new StringReader(changeTargetXMLData))
                using (XmlReader xmlReader = XmlReader.Create(stringRedaer, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    ctTrgDS.ReadXml(xmlReader);
                }

                if (ctTrgDS.CustomTargetTable == null)
                {
                    return Brimeto.Notelib.NLConstants.MISSING_VALUE;
                }

                var ctTrgRow = ctTrgDS.CustomTargetTable.FirstOrDefault(row => row.Name == targetName);
                if (ctTrgRow == null)
                {
                    return Brimeto.Notelib.NLConstants.MISSING_VALUE;
                }

                return ctTrgRow.PrismConstant;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Gets target args info
        /// </summary>
        /// <returns></returns>
        public static TargetArgsInfo GetTargetArgsInfo()
        {
            TargetArgsInfo targetArgs;
            try
            {
                targetArgs = new TargetArgsInfo(CustomTargetName.Value, ChangeTargetType.IntValue, ChangeTargetConstant.DoubleValue, ChangeTargetXML.Value, ChangeTargetPrismID.IntValue, ChangeTargetPrismMode.IntValue, ChangeTargetUseTiltable.BoolValue);
                return targetArgs;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Gets change target mode
        /// </summary>
        public static PrismTypes GetChangeTargetType
        {
            get
            {
                PrismTypes changeTargetType = (PrismTypes)ChangeTargetType.IntValue;
                return changeTargetType;
            }
        }


        /// <summary>
        /// Gets or sets whether this command allows to be stopped
        /// </summary>
        public bool AllowCancel
        {
            get { return (bool)GetData(ActionKeys.KEY_ALLOW_CANCEL); }
            set { SetData(ActionKeys.KEY_ALLOW_CANCEL, value); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ChangeTargetArgs()
        {
            AddParam(CustomTargetName);
            AddParam(ChangeTargetType);
            AddParam(ChangeTargetConstant);
            AddParam(ChangeTargetXML);
            AddParam(ChangeTargetPrismID);
            AddParam(ChangeTargetPrismMode);

            AddParam(ChangeTargetUseTiltable);

            AddParam(Height_of_Target_Excavator);
            AddParam(Height_of_Vertical_Offset_Excavator);
            AddParam(IndicateMachineType);
            AddParam(TargetID);

            // For cancel workflow
            AddDataType(ActionKeys.KEY_ALLOW_CANCEL, typeof(bool), true);
        }

        /// <summary>
        /// Static constructor
        /// </summary>
        static ChangeTargetArgs()
        {

            ISettings[] allSettings = new ISettings[] 
			    {
				    AllSiteSettings.Instance
				};

            m_DummyArgSettings = new ArgSettings(allSettings, "DummyName");

            CustomTargetName = new StringParam("CHANGE_TARGET_NAME_PARAMS", m_DummyArgSettings, "");

            ChangeTargetType = new IntParam("CHANGE_TARGET_TYPE_PARAMS", m_DummyArgSettings, (int)PrismTypes.PRISM_BRYAN_OR_LAIPLY);

            ChangeTargetConstant = new DoubleParam("CHANGE_TARGET_CONSTANT_PARAMS", m_DummyArgSettings, default(double));

            ChangeTargetXML = new StringParam("CHANGE_TARGET_XML_PARAMS", m_DummyArgSettings, "");

            ChangeTargetPrismID = new IntParam("CHANGE_TARGET_PRISMID_PARAMS", m_DummyArgSettings, (int)eTargetType.CustomPrism);

            ChangeTargetPrismMode = new IntParam("CHANGE_TARGET_PRISMMODE_PARAMS", m_DummyArgSettings, (int)ePrismMode.eCustomPrismConstant);
            ChangeTargetUseTiltable = new BoolParam("CHANGE_TARGET_USE_TILTABLE_PRISM_PARAMS", m_DummyArgSettings, false);

            // for Excavator applications
            Height_of_Target_Excavator = new DoubleParam(Height_of_target_excavator, m_DummyArgSettings, default(double));
            Height_of_Vertical_Offset_Excavator = new DoubleParam(Height_of_vertical_offset_excavator, m_DummyArgSettings, default(double));

            IndicateMachineType = new IntParam(Indicate_Machine_Type, m_DummyArgSettings, default(int));

            TargetID = new IntParam(Target_ID, m_DummyArgSettings, 0);
        }
    }
}
