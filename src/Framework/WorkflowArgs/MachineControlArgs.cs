using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Arguments for machine control connections.
    /// </summary>
    public class MachineControlArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// The argument that indicates if the machine is an OEM or RCM
        /// </summary>
        public static string IS_OEM = "IS_OEM";

        /// <summary>
        /// The bottom field of view argument
        /// </summary>
        public static string BOTTOM_VA = "BOTTOM_VA";
        
        /// <summary>
        /// The top field of view argument
        /// </summary>
        public static string TOP_VA = "TOP_VA";

        /// <summary>
        /// The Left field of view argument
        /// </summary>
        public static string LEFT_HA = "LEFT_HA";

        /// <summary>
        /// The right field of view argument
        /// </summary>
        public static string RIGHT_HA = "RIGHT_HA";

        /// <summary>
        /// All machines argument
        /// </summary>
        public static string ALL_MACHINES = "ALL_MACHINES";

        /// <summary>
        /// The current selected machine argument
        /// </summary>
        public static string SELECTED_MACHINE = "SELECTED_MACHINE";

        /// <summary>
        /// Indicates whether any of the vaules have been modified from their defualt
        /// </summary>
        public static string IS_MODIFIED = "IS_MODIFIED";

        /// <summary>
        /// Add or edit argument
        /// </summary>
        public static string IS_ADD_OR_EDIT = "IS_ADD_OR_EDIT";

        /// <summary>
        /// arg for the network ID
        /// </summary>
        public static string NETWORK_ID = "NETWORK_ID";

        /// <summary>
        /// arg for the radio channel
        /// </summary>
        public static string RADIO_CHANNEL = "RADIO_CHANNEL";

        /// <summary>
        /// Param for the vaule of is OEM
        /// </summary>
        public static BoolParam IsOEM  = new BoolParam(IS_OEM, null);

        /// <summary>
        /// Param for the value of bottom VA
        /// </summary>
        public static DoubleParam BottmVA = new DoubleParam(BOTTOM_VA, null);

        /// <summary>
        /// Param for the value of top VA
        /// </summary>
        public static DoubleParam TopVA = new DoubleParam(TOP_VA, null);

        /// <summary>
        /// Param for the value of left HA
        /// </summary>
        public static DoubleParam LeftHA = new DoubleParam(LEFT_HA, null);

        /// <summary>
        /// Param for the value of right HA
        /// </summary>
        public static DoubleParam RightHA = new DoubleParam(RIGHT_HA, null);

        /// <summary>
        /// Param for the value of is add or edit
        /// </summary>
        public static BoolParam IsAddOrEdit = new BoolParam(IS_ADD_OR_EDIT, null, false);

        /// <summary>
        /// Param for the network id
        /// </summary>
        public static IntParam NetworkID = new IntParam(NETWORK_ID, null);

        /// <summary>
        /// Param for the radio channel
        /// </summary>
        public static IntParam RadioChannel = new IntParam(RADIO_CHANNEL, null);

        /// <summary>
        /// Constructor
        /// </summary>
        public MachineControlArgs()
        {
            AddParam(IsOEM);
            AddParam(BottmVA);
            AddParam(TopVA);
            AddParam(LeftHA);
            AddParam(RightHA);
            AddParam(ChangeTargetArgs.ChangeTargetPrismMode);
            AddParam(ChangeTargetArgs.ChangeTargetPrismID);
            AddParam(ChangeTargetArgs.ChangeTargetXML);
            AddParam(ChangeTargetArgs.ChangeTargetUseTiltable);
            AddParam(ChangeTargetArgs.ChangeTargetType);
            AddParam(ChangeTargetArgs.CustomTargetName);
            AddParam(ChangeTargetArgs.ChangeTargetConstant);            

            AddDataType(ALL_MACHINES, typeof(List<RadioNetworkNode>));
            AddDataType(SELECTED_MACHINE, typeof(RadioNetworkNode));
            AddInternalDataType(IS_MODIFIED, typeof(bool));
            AddParam(IsAddOrEdit);

            AddParam(NetworkID);
            AddParam(RadioChannel);
        }
    }
}
