/*
 * Holds one product-matching record as six string properties describing the work's date and time,
 * the part and location involved, the user and a status. Each property is a plain get/set over a
 * backing field that starts as String.Empty, so an unset value reads as an empty string and not
 * null; nothing here checks formats or relations between fields.
 */
using System;

namespace SCAN.Data.DataModel
{
    public class ProductMatching
    {
        /// <summary>
        /// Setters store whatever they are given, null included, so the empty-string default lasts
        /// only until a caller assigns something else.
        /// </summary>
        private string _WorkDate = String.Empty;
        public string WorkDate
        {
            get
            {
                return _WorkDate;
            }
            set
            {
                _WorkDate = value;
            }
        }
        private string _WorkTime = String.Empty;
        public string WorkTime
        {
            get
            {
                return _WorkTime;
            }
            set
            {
                _WorkTime = value;
            }
        }
        private string _PartsNo = String.Empty;
        public string PartsNo
        {
            get
            {
                return _PartsNo;
            }
            set
            {
                _PartsNo = value;
            }
        }
        private string _LocationCode = String.Empty;
        public string LocationCode
        {
            get
            {
                return _LocationCode;
            }
            set
            {
                _LocationCode = value;
            }
        }
        private string _UserID = String.Empty;
        public string UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                _UserID = value;
            }
        }
        private string _Status = String.Empty;
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }
    }
}
