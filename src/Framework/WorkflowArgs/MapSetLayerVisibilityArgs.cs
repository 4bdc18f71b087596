/*
 * Defines workflow args for setting a map layer's visibility. They declare a string LayerName and
 * a bool LayerVisibility data slot, and load one boolean parameter for each entry in the shared
 * MapOptionArgs.ShowLayers map.
 */
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class MapSetLayerVisibilityArgs : MapOptionArgs
    {
        //These constants define the expected outputs that must be set in a workflow
        public const string LAYER_NAME = "LayerName";
        public const string LAYER_VISIBILITY = "LayerVisibility";

        public MapSetLayerVisibilityArgs() :
            base()
        {
            AddDataType(LAYER_NAME, typeof(string));
            AddDataType(LAYER_VISIBILITY, typeof(bool));
        }

        /// <summary>
        /// Each ShowLayers parameter both goes into the returned list and is registered on this
        /// instance with AddParam. An empty ShowLayers yields an empty list and registers nothing.
        /// </summary>
        protected override List<Param> LoadDynamicParams(Settings.Settings settings)
        {
            List<Param> args = new List<Param>(); 

            foreach (KeyValuePair<string, BoolParam> kvp in MapOptionArgs.ShowLayers)
            {
                BoolParam arg = kvp.Value;
                args.Add(arg);
                AddParam(arg);
            }

            return args;
        }
    }
}
