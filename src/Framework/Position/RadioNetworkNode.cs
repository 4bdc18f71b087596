namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Holds a network node properites like , name and network number
    /// </summary>
    public class RadioNetworkNode
    { 
        private string mStrName;
        private int mnNetwork;
        
        /// <summary>
        /// Default CTOR
        /// </summary>
        /// <param name="name">radio source name</param>
        /// <param name="network">the specific radio source network</param>
        public RadioNetworkNode(string name, int network) 
        { 
            mStrName = name;
            mnNetwork = network;
        } 

        /// <summary>
        /// Gets the name of the radio network node 
        /// </summary>
        public string GetName() { return this.mStrName; } 
       
        /// <summary>
        /// Gets the network number of the radio network node
        /// </summary>
        public int GetNetwork() { return mnNetwork; } 

    }
}
