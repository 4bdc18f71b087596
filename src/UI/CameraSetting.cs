using System;

namespace Brimeto.TELMELIX.UI
{
    public struct CameraResolution : IEquatable<CameraResolution>
    {
        /// <summary>
        /// The width of the video 
        /// </summary>
        public int Width;

        /// <summary>
        /// The height of the video
        /// </summary>
        public int Height;

        /// <summary>
        /// Construction of camera resolution
        /// </summary>
        /// <param name="width">The horizontal resolution occupied by the camera</param>
        /// <param name="height">The vertical resolution occupied by the camera</param>
        public CameraResolution(int width, int height)
        {
            Width = width;
            Height = height;
        }
        #region Public functions

        #region Override functions
        /// <summary>
        /// Compares this with another object of the same type, checks if it has the same value
        /// </summary>
        /// <param name="obj">The other object to compare</param>
        /// <returns>True if the other object is a resolution with the same value</returns>
        public override bool Equals(object obj)
        {
            return ((obj is CameraResolution) && (Equals((CameraResolution)obj)));
        }

        /// <summary>
        /// Compares the resolution with another with the same type, true if the two are of the same resolution.
        /// </summary>
        /// <param name="compareRes">The other object to check with</param>
        /// <returns>True if the width and the height of the two resolutions are the same.</returns>
        public bool Equals(CameraResolution compareRes)
        {
            return ((Width == compareRes.Width) && (Height == compareRes.Height));
        }

        /// <summary>
        /// The hash code of this resolution.
        /// </summary>
        /// <returns>A integer reflecting the hashcode of the resolution based on the width and height.</returns>
        public override int GetHashCode()
        {
            return Convert.ToInt32(Width ^ Height);
        }

        /// <summary>
        /// Checks if the two resolutions are equal
        /// </summary>
        /// <param name="camRes1">The first object</param>
        /// <param name="camRes2">The second object</param>
        /// <returns>True if the two have the same width and height</returns>
        public static bool operator == (CameraResolution camRes1, CameraResolution camRes2)
        {
            return (camRes1.Equals(camRes2));
        }

        /// <summary>
        /// Checks if the two resolutions differ
        /// </summary>
        /// <param name="camRes1">First object to check</param>
        /// <param name="camRes2">Second object to check</param>
        /// <returns>True if the width or height differ, false if they are the same</returns>
        public static bool operator != (CameraResolution camRes1, CameraResolution camRes2)
        {
            return (!camRes1.Equals(camRes2));
        }

        /// <summary>
        /// Override the object's ToString function to output the resolution
        /// </summary>
        /// <returns>String representation of the resolution given by the format "Width x Height"</returns>
        public override string ToString()
        {
            return (string.Format($"{Width} x {Height}"));
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Class that encapsulates Video setting properties for the camera.
    /// </summary>
    public struct CameraVideoProperty
    {
        /// <summary>
        /// Value of the camera property, if UseAuto and UseDefault are both
        /// false then use this value otherwise ignore.
        /// </summary>
        public int Value;

        /// <summary>
        /// Used to flag whether the property is in automatic mode.
        /// </summary>
        public bool UseAuto;

        /// <summary>
        /// Used to flag whether the property is default mode.
        /// </summary>
        public bool UseDefault;

        /// <summary>
        /// Ctor that fills the structure.
        /// </summary>
        /// <param name="value">Value for the camera setting</param>
        /// <param name="useAuto">Flag for whether the setting must be automatic</param>
        /// <param name="useDefault">Flag for whether the setting must be default</param>
        public CameraVideoProperty(int value, bool useAuto, bool useDefault)
        {
            Value = value;
            UseAuto = useAuto;
            UseDefault = useDefault;
        }

        /// <summary>
        /// Ctor for a property that is not in automatic mode.
        /// </summary>
        /// <param name="useDefault">Flag for whether the setting must be default</param>
        /// <param name="value">Value for the camera setting</param>
        public CameraVideoProperty(bool useDefault, int value)
            : this(value, false, useDefault)
        {
        }
    }
}
