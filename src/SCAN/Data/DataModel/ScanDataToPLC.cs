/*
 * Holds one record's seven values, each read and written through its own property with no checks,
 * no derived values and no shared state, so an instance is only as complete as the code that fills
 * it.
 */
using System;

namespace SCAN.Data.DataModel
{
    /// <summary>
    /// Holds one scan record sent on to the PLC; the text fields start empty rather than null.
    /// </summary>
    public class ScanDataToPLC
    {
        /// <summary>
        /// Only the starting value is empty; the setter stores whatever it is given, null included.
        /// </summary>
        private string _TankNo = String.Empty;
        public string TankNo
        {
            get
            {
                return _TankNo;
            }
            set
            {
                _TankNo = value;
            }
        }
        private string _ItemCode = String.Empty;
        public string ItemCode
        {
            get
            {
                return _ItemCode;
            }
            set
            {
                _ItemCode = value;
            }
        }
        private string _MType = String.Empty;
        public string MType
        {
            get
            {
                return _MType;
            }
            set
            {
                _MType = value;
            }
        }
        /// <summary>
        /// The date is kept as text, so no format is checked or converted here.
        /// </summary>
        private string _WorkingDate = String.Empty;
        public string WorkingDate
        {
            get
            {
                return _WorkingDate;
            }
            set
            {
                _WorkingDate = value;
            }
        }
        private string _WorkStatus = String.Empty;
        public string WorkStatus
        {
            get
            {
                return _WorkStatus;
            }
            set
            {
                _WorkStatus = value;
            }
        }
        /// <summary>
        /// An unset weight reads as 0, the same as a real zero weight.
        /// </summary>
        private decimal _MaterialWeight = 0;
        public decimal MaterialWeight
        {
            get
            {
                return _MaterialWeight;
            }
            set
            {
                _MaterialWeight = value;
            }
        }
        /// <summary>
        /// Like the other text fields, this starts empty and the setter accepts any value.
        /// </summary>
        private string _LoginUser = String.Empty;
        public string LoginUser
        {
            get
            {
                return _LoginUser;
            }
            set
            {
                _LoginUser = value;
            }
        }
    }
}
