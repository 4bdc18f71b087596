using System;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Defines attribute definition of a shape. 
    /// </summary>
    public sealed class ShapeAttribute
    {
        /// <summary>
        /// Gets the type of the value that this attribute holds.
        /// </summary>
        public Type ClassType
        {
            get { return mClassType; }
        }

        #region Private members

        /// <summary>
        /// Create a new ShapeAttribute instance.
        /// </summary>
        private ShapeAttribute()
        {
        }

        /// <summary>
        /// Create a new ShapeAttribute with the given information.
        /// </summary>
        /// <param name="classType">The type value associated witht this attribute.</param>
        public ShapeAttribute(Type classType)
        {
            this.mClassType = classType;
        }

        /// <summary>
        /// Type of attribute value
        /// </summary>
        private readonly Type mClassType;

        #endregion
    }

}
