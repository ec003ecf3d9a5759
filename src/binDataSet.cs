using System;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace PakTools
{
#region " [ CLASS ] : binDataSet - Create a Dataset From a Directory Filtering for *.bin"
   /***
     * This class builds a DataSet from the file system
     * instead of the database.
     * The DataSet holds one table, "Bin", which is three columns wide.
     * The first column is the bin number, an auto-incremented key.
     * The second column is the bin file name.
     * The third column is the date the file was last modified.
     * 
     * Files read are *.bin. 
***/
    public class binDataSet
    {
      public DataSet _dsInfo;

      /// <summary>
      /// The directory path is DriveLetter + bin joined as is; the caller supplies separators.
      /// </summary>
      public binDataSet(string DriveLetter, string bin)
      {
        DirectoryInfo dirinfo     = new DirectoryInfo(DriveLetter + bin);
        DataColumn[] dclFileTypes = 
        {
          dclBuildDataColumn("Bin",           "Bin Number",    "System.Int32"),
          dclBuildDataColumn("Bin Name",      "Bin Name" ,     "System.String"),
          dclBuildDataColumn("Date Modified", "Date Modified", "System.String"),
        };

       DataTable tblFileTypes = tblBuildTable("Bin", dclFileTypes, "Bin");      
       if(dirinfo.Exists)
       {
          string strExtensions = "*.bin";              // The directory exists. Read in ONLY the files defined in strExtensions.
          // A three-letter extension pattern also matches longer extensions starting with it, such
          // as .bink.
          FileInfo[] aFileInfo = dirinfo.GetFiles(strExtensions);
  
          foreach(FileInfo f in aFileInfo)
          {
                DateTime dt = f.LastWriteTime;
                string datemodified = dt.ToShortDateString();
                // The 0 is a placeholder; drwAddRow puts the next key there, so rows are numbered
                // 1, 2, 3 in GetFiles order.
                this.drwAddRow(tblFileTypes, new object[] { 0, f.Name, datemodified });
          }
       }
       else   // The directory does not exist. Create an empty DataSet and let the caller handle the case.
       {
         this._dsInfo = new DataSet("dsInfo");
         this._dsInfo.Tables.Clear();
       }

      // Regardless of whether any files were found, which the caller decides 
      // by checking the count of the DataTable, create THIS class' DataSet as valid.
      this._dsInfo = new DataSet("dsInfo");
      // A missing directory and an empty one both give a table with no rows.
      this._dsInfo.Tables.Add(tblFileTypes);
      // Rows start Unchanged, so GetChanges later sees only the caller's edits.
      this._dsInfo.AcceptChanges();
   }

      private DataColumn dclBuildDataColumn(string strName, string strCaption, string strType)
      {
            // Takes: Column Name, Caption, Type of Data in that Column
            // Returns: A Fully Built Table Column
            Type type = Type.GetType(strType);
            if (type == null)
               return null;
            DataColumn dc = new DataColumn(strName, type);

            dc.ReadOnly = false;
            
            dc.Caption = strCaption;

            return dc;
      }

      private DataTable tblBuildTable(string strTableName, DataColumn[] dclA, 
                                                                    string strIndex)
      {
            // Takes: the Table's Name, an array of DataColumns to be added to that table
            //         and the Index into the table
            // Returns: A fully built table with those columns
            DataTable t = new DataTable(strTableName);
            t.Columns.AddRange(dclA);

            if (strIndex.Length > 0)
            {
               // If strIndex names no column the indexer returns null, the next line throws, and
               // the table is left without a key.
               try
               {
                     DataColumn dcIn         = t.Columns[strIndex];
                     dcIn.AllowDBNull        = false;
                     dcIn.Unique             = true;
                     dcIn.AutoIncrement      = true;
                     dcIn.AutoIncrementSeed  = 1;
                     dcIn.AutoIncrementStep  = 1;
                     DataColumn[] dccKeysA   = new DataColumn[1];
                     dccKeysA[0]             = dcIn;
                     t.PrimaryKey            = dccKeysA;   
               }
               catch
               {
                     // And Don't Bother With It
               }
            }
            return t;
      }
      private DataRow drwAddRow(DataTable tblTable, object[] objA)
      {
            DataRow r = tblTable.NewRow();

            if (tblTable.PrimaryKey != null)
            {
               DataColumn dcPrimaryKey = tblTable.PrimaryKey[0];
               if (dcPrimaryKey.AutoIncrement == true)
               {
                  int iPK             = tblTable.Columns.IndexOf(dcPrimaryKey.ColumnName);
                  // The new row already holds the next auto-increment value; copying it into objA
                  // keeps the ItemArray assignment from overwriting the key. The caller's array is
                  // changed in place.
                  objA[iPK]           = r.ItemArray[iPK];
               }
            }

            r.ItemArray = objA;
            tblTable.Rows.Add(r);
                        
            return r;
      }
   }
#endregion
}
