/*
 * Message argument contracts in which every message reports its id, position updates carry the new
 * location and both the current and previous position data, and feature changes carry the feature
 * type.
 */
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.Notelib;
using Brimeto.TELMELIX.FeatureSet;

namespace Brimeto.TELMELIX.Framework.Messaging
{
	/// <summary>
	/// Unsigned ids 0 and 1, as reported through IGenericArgs.MsgID.
	/// </summary>
	public enum	FEATURE_MSG_ID : uint
	{
        MSG_POSITION_UPDATE = 0,
        MSG_CHANGE_FEATURE = 1
	};
	
	public interface IGenericArgs
	{
		FEATURE_MSG_ID MsgID { get; }
	};
	
    public interface IPositionUpdateArgs : IGenericArgs
    {
        NLLocation NewLoc { get; }
        IPosition Data { get; }
        IPosition LastData { get; }
    };

    public interface IChangeFeatureArgs : IGenericArgs
    {
        Brimeto.TELMELIX.FeatureSet.FEATURE_TYPE FeatureID{ get; }
    }

	public interface IMapFrameRedrawArgs : IGenericArgs
	{
		IGCMap Map{ get; }
		System.Drawing.Graphics Context { get; }
	}
}
