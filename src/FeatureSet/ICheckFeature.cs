namespace Brimeto.TELMELIX.FeatureSet
{
    /// <summary>
    /// A work mode that checks existing objects against the position (see IFeature.IsCheckFeature).
    /// </summary>
    public interface ICheckFeature : IFeature
    {
    }
}
