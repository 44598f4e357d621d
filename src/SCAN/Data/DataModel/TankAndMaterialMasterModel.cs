/*
 * Holds one row of tank and material master data as ten string properties: hopper and tank
 * figures, material name and type, area, and several status-like flags. Every property is a plain
 * get/set over a backing field initialised to String.Empty, so unset values read as empty strings
 * and not null. Nothing here parses, validates or links values; callers decide how each string is
 * interpreted.
 */
using System;

namespace SCAN.Data.DataModel
{
    public class TankAndMaterialMasterModel
    {
        private string _No = String.Empty;
        public string No
        {
            get
            {
                return _No;
            }
            set
            {
                _No = value;
            }
        }
        private string _HopperNo = String.Empty;
        public string HopperNo
        {
            get
            {
                return _HopperNo;
            }
            set
            {
                _HopperNo = value;
            }
        }
        /// <summary>
        /// Quantities are kept as text, so "12" and "012" are different values here; any numeric
        /// parse, comparison or arithmetic must happen in the caller, including handling of empty
        /// strings.
        /// </summary>
        private string _HopperQty = String.Empty;
        public string HopperQty
        {
            get
            {
                return _HopperQty;
            }
            set
            {
                _HopperQty = value;
            }
        }
        /// <summary>
        /// Same rule as HopperQty: no numeric check is made, so a non-numeric value is stored as it
        /// is.
        /// </summary>
        private string _TankQty = String.Empty;
        public string TankQty
        {
            get
            {
                return _TankQty;
            }
            set
            {
                _TankQty = value;
            }
        }
        private string _MatName = String.Empty;
        public string MatName
        {
            get
            {
                return _MatName;
            }
            set
            {
                _MatName = value;
            }
        }
        private string _Area = String.Empty;
        public string Area
        {
            get
            {
                return _Area;
            }
            set
            {
                _Area = value;
            }
        }
        private string _MatType = String.Empty;
        public string MatType
        {
            get
            {
                return _MatType;
            }
            set
            {
                _MatType = value;
            }
        }
        /// <summary>
        /// Stored exactly as set; no allowed values are enforced for this flag or for NoHaveTank
        /// and Finish below.
        /// </summary>
        private string _FixNoFixMaster = String.Empty;
        public string FixNoFixMaster
        {
            get
            {
                return _FixNoFixMaster;
            }
            set
            {
                _FixNoFixMaster = value;
            }
        }
        private string _NoHaveTank = String.Empty;
        public string NoHaveTank
        {
            get
            {
                return _NoHaveTank;
            }
            set
            {
                _NoHaveTank = value;
            }
        }
        /// <summary>
        /// Like every field in this class, a null assigned here replaces the empty-string default
        /// and is returned as null.
        /// </summary>
        private string _Finish = String.Empty;
        public string Finish
        {
            get
            {
                return _Finish;
            }
            set
            {
                _Finish = value;
            }
        }
    }
}
