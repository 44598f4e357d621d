/*
 * Builds SQL statement text for inserting and deleting rows in the ProductMatching,
 * TankAndMaterialMaster and ScanDataToPLC tables. Each method returns a StringBuilder holding the
 * statement and executes nothing itself, so the caller must run it. Values are embedded as
 * single-quoted literals after passing through Quote, which doubles any apostrophes. Time columns
 * are filled by the database's time() function rather than by a model value. The two scan-data
 * builders also write the finished statement to the shared LogWriter before returning it.
 */
using System;
using System.Text;
using SCAN.Data.DataModel;
using SCAN.lib;

namespace SCAN.Data.DataAccess
{
    public class AddAccess
    {
        /// <summary>
        /// Returns a fresh instance on every access; the class has no fields, so no state carries
        /// over between calls.
        /// </summary>
        public static AddAccess Instant
        {
            get { return new AddAccess(); }
        }

        /// <summary>
        /// Convert.ToString turns any value into text, and a null object becomes an empty string.
        /// Each apostrophe is then doubled so it stays inside the quoted literal, e.g. O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string Quote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        //ADD 
        public StringBuilder getAddScanData(ProductMatching objScanData)
        {
            StringBuilder PreBuildString = new StringBuilder();
            PreBuildString.Append("    INSERT INTO ProductMatching ");
            PreBuildString.Append("     ([WorkDate] ");
            PreBuildString.Append("    ,[WorkTime] ");
            PreBuildString.Append("    ,[PartsNo] ");
            PreBuildString.Append("    ,[LocationCode] ");
            PreBuildString.Append("    ,[UserID] ,Status ) ");
            PreBuildString.Append("    VALUES  (");
            PreBuildString.Append("    '" + Quote(objScanData.WorkDate) + "'");
            // WorkTime is evaluated by the database when the statement runs, not taken from
            // objScanData.
            PreBuildString.Append("   , time() ");
            PreBuildString.Append("   , '" + Quote(objScanData.PartsNo) + "'");
            PreBuildString.Append("    , '" + Quote(objScanData.LocationCode) + "'");
            PreBuildString.Append("   , '" + Quote(objScanData.UserID) + "'");           
            PreBuildString.Append("   , '" + Quote(objScanData.Status) + "')");

            // The logged text includes every embedded value.
            LogWriter logger = LogWriter.getInstance();
            logger.Log(PreBuildString.ToString());

            return PreBuildString;
        }

        /// <summary>
        /// With no WHERE clause, the statement removes every row in the table.
        /// </summary>
        public StringBuilder DeleteAllTankAndMaterialMaster()
        {
            StringBuilder PreBuildString = new StringBuilder();
            PreBuildString.Append("  delete from TankAndMaterialMaster  ");
            return PreBuildString;
        }

        /// <summary>
        /// Every column, including the quantities, is written as a quoted text literal. The VALUES
        /// order must stay in step with the column list above.
        /// </summary>
        public StringBuilder getAddTankAndMaterialMaster(TankAndMaterialMasterModel ObjTankAndMaterial)
        {
            StringBuilder PreBuildString = new StringBuilder();
            PreBuildString.Append("    INSERT INTO TankAndMaterialMaster ");
            PreBuildString.Append("     ([No] ");
            PreBuildString.Append("    ,[HopperNo] ");
            PreBuildString.Append("    ,[HopperQty] ");
            PreBuildString.Append("    ,[TankQty] ");
            PreBuildString.Append("    ,[MatName] ");
            PreBuildString.Append("    ,[Area] ");
            PreBuildString.Append("    ,[MatType] ");
            PreBuildString.Append("    ,[FixNoFixMaster] ");
            PreBuildString.Append("    ,[NoHaveTank] ");
            PreBuildString.Append("    ,[Finish]  ) ");

            PreBuildString.Append("    VALUES  (");
            PreBuildString.Append("    '" + Quote(ObjTankAndMaterial.No)  + "'");
            PreBuildString.Append("    , '" + Quote(ObjTankAndMaterial.HopperNo) + "'");
            PreBuildString.Append("   , '" + Quote(ObjTankAndMaterial.HopperQty) + "'");
            PreBuildString.Append("    , '" + Quote(ObjTankAndMaterial.TankQty) + "'");
            PreBuildString.Append("   , '" + Quote(ObjTankAndMaterial.MatName) + "'");
            PreBuildString.Append("   , '" + Quote(ObjTankAndMaterial.Area) + "'");
            PreBuildString.Append("    , '" + Quote(ObjTankAndMaterial.MatType) + "'");
            PreBuildString.Append("   , '" + Quote(ObjTankAndMaterial.FixNoFixMaster) + "'");
            PreBuildString.Append("    , '" + Quote(ObjTankAndMaterial.NoHaveTank) + "'");
            PreBuildString.Append("    , '" + Quote(ObjTankAndMaterial.Finish) + "')");

            return PreBuildString;
        }
        /// <summary>
        /// Has no WHERE clause, so it clears all of ProductMatching.
        /// </summary>
        public StringBuilder getDeleteafterExport()
        {
            StringBuilder PreBuildString = new StringBuilder();
            PreBuildString.Append("    delete from ProductMatching ");
            return PreBuildString;
        }

        /// <summary>
        /// This overload is picked by the argument type and targets ScanDataToPLC rather than
        /// ProductMatching.
        /// </summary>
        public StringBuilder getAddScanData(ScanDataToPLC objScanData)
        {
            StringBuilder PreBuildString = new StringBuilder();
            PreBuildString.Append("    INSERT INTO ScanDataToPLC ");
            PreBuildString.Append("     ([TankNo] ");
            PreBuildString.Append("    ,[ItemCode] ");
            PreBuildString.Append("    ,[MType] ");
            PreBuildString.Append("    ,[WorkingDate] ");
            PreBuildString.Append("    ,[WorkStatus],[MaterialWeight] ,Time,Loginuser  ) ");
            PreBuildString.Append("    VALUES  (");
            PreBuildString.Append("    '" + Quote(objScanData.TankNo) + "'");
            PreBuildString.Append("   , '" + Quote(objScanData.ItemCode) + "'");
            PreBuildString.Append("    , '" + Quote(objScanData.MType) + "'");
            PreBuildString.Append("   , '" + Quote(objScanData.WorkingDate) + "'");
            PreBuildString.Append("   , '" + Quote(objScanData.WorkStatus) + "'");
            PreBuildString.Append("   , '" + Quote(objScanData.MaterialWeight) + "'");

            // Fills the Time column, which sits between MaterialWeight and Loginuser in the column
            // list. Moving it would shift the values into the wrong columns.
            PreBuildString.Append("   , time() ");         
            PreBuildString.Append("   , '" + Quote(objScanData.LoginUser) + "')");

            LogWriter logger = LogWriter.getInstance();
            logger.Log(PreBuildString.ToString());

            return PreBuildString;
        }

    }
}
