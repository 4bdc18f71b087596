/*
 * Pairs a style guide creation error with an optional text parameter. The one-argument constructor
 * chains to the two-argument one and passes null for the parameter.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public class StyleGuideCreationErrorInfo
    {
        public StyleGuideCreationErrors Error { get; private set; }
        public string ErrorParam { get; private set; }

        public StyleGuideCreationErrorInfo(StyleGuideCreationErrors error) : this(error, null)
        {}

        public StyleGuideCreationErrorInfo(StyleGuideCreationErrors error, string errorParam)
        {
            this.Error = error;
            this.ErrorParam = errorParam;
        }
    }
}
