/*
 * Holds point-import data: PointImportErrorInfo pairs a PointImportErrors code with an untyped
 * parameter and a warning list, and CsvLineEntry holds one entry's name, code and NLLocation.
 */
using System.Collections.Generic;
using Brimeto.Notelib;

// ReSharper disable InconsistentNaming

namespace Brimeto.TELMELIX.Framework.Data
{
    public class PointImportErrorInfo
    {
        #region Member variables

        private readonly List<PointImportWarningInfo> mWarnings;

        #endregion

        #region Properties

        public PointImportErrors Error { get; private set; }
        public object ErrorParam { get; private set; }

        public IEnumerable<PointImportWarningInfo> Warnings
        {
            get { return mWarnings; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Gives a null ErrorParam and a fresh, empty warning list, so Warnings is never null on
        /// this path.
        /// </summary>
        public PointImportErrorInfo(PointImportErrors error)
            : this(error, null, new List<PointImportWarningInfo>())
        {
        }

        public PointImportErrorInfo(PointImportErrors error, object errorParam,
            List<PointImportWarningInfo> warnings)
        {
            Error = error;

            ErrorParam = errorParam;

            // The caller's list is stored by reference, so later additions through that reference
            // appear in Warnings; a null argument is kept as null.
            mWarnings = warnings;
        }
        #endregion
    }

    public class CsvLineEntry
    {
        #region Properties

        public string PointName { get; private set; }

        public string PointCode { get; private set; }

        public NLLocation Location { get; private set; }

        #endregion

        #region Constructor

        public CsvLineEntry(string pointName, string pointCode, double northing, double easting, double elevation)
        {
            PointName = pointName;

            PointCode = pointCode;

            // NLLocation is given easting first and northing second, the reverse of this
            // constructor's parameters; swapping them here would transpose the coordinates.
            Location = new NLLocation(easting, northing, elevation);
        }

        #endregion
    }
}
