/*
 * Holds one record of eleven text values as a plain data object. Each value sits in a private
 * field behind a public read/write property, with no logic between them.
 */
using System;

namespace SCAN.Data.DataModel
{
    /// <summary>
    /// With no constructor declared, instances come from the default parameterless constructor and
    /// are filled by setting properties one at a time.
    /// </summary>
    public class VirginModel
    {
        #region Define Variable

        /// <summary>
        /// Every field starts as String.Empty, so a property that was never set reads as an empty
        /// string rather than null.
        /// </summary>
        private String _KeyNo = String.Empty;
        private String _TankNo = String.Empty;
        private String _Plant = String.Empty;
        private String _SL = String.Empty;
        private String _ItemCode = String.Empty;
        private String _Batch = String.Empty;
        /// <summary>
        /// The quantity is kept as text, and nothing here parses or checks that it is numeric.
        /// </summary>
        private String _QTY = String.Empty;
        private String _VdrBatch = String.Empty;
        private String _Description = String.Empty;
        private String _ItemSpec = String.Empty;
        private String _DrawingNo = String.Empty;

        #endregion

        #region Define Parameter

        /// <summary>
        /// Setters store the value as given, with no trimming, validation or change notification.
        /// </summary>
        public String KeyNo
        {
            get { return _KeyNo; }
            set { _KeyNo = value; }
        }

        public String TankNo
        {
            get { return _TankNo; }
            set { _TankNo = value; }
        }

        public String Plant
        {
            get { return _Plant; }
            set { _Plant = value; }
        }

        public String SL
        {
            get { return _SL; }
            set { _SL = value; }
        }

        public String ItemCode
        {
            get { return _ItemCode; }
            set { _ItemCode = value; }
        }

        public String Batch
        {
            get { return _Batch; }
            set { _Batch = value; }
        }

        public String QTY
        {
            get { return _QTY; }
            set { _QTY = value; }
        }

        public String VdrBatch
        {
            get { return _VdrBatch; }
            set { _VdrBatch = value; }
        }
        
        public String Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public String ItemSpec
        {
            get { return _ItemSpec; }
            set { _ItemSpec = value; }
        }

        /// <summary>
        /// Like the other setters, this one accepts null, after which the getter returns null
        /// instead of the empty default.
        /// </summary>
        public String DrawingNo
        {
            get { return _DrawingNo; }
            set { _DrawingNo = value; }
        }
        #endregion
    }
}
