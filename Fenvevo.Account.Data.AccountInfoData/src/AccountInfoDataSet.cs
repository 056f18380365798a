using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Fenvevo.Account.Data.AccountInfoData
{
    /// <summary>
    /// The accounting cache: the workspace tables ACC_DEVICE, ACC_COUNTERS, ACC_RESTRICTIONS,
    /// ACC_MEDIA and ACC_MEDIA_LIST (columns and types as 012's DDL creates them), and the two
    /// query results ACCOUNTS and ACCOUNTING_DEVICES. A device's counter, restriction and media
    /// rows hang under it through relations without constraints, so counters may be loaded without
    /// their device.
    /// </summary>
    public class AccountInfoDataSet : DataSet
    {
        static readonly string[] counterColumns = {
            "PRINT_TOTAL", "PRINT_FULLCOLOR", "PRINT_FULLCOLOR_LEVEL1", "PRINT_FULLCOLOR_LEVEL2", "PRINT_FULLCOLOR_LEVEL3",
            "PRINT_SINGLECOLOR", "PRINT_MONOCOLOR", "COPY_TOTAL", "COPY_FULLCOLOR", "COPY_FULLCOLOR_LEVEL1",
            "COPY_FULLCOLOR_LEVEL2", "COPY_FULLCOLOR_LEVEL3", "COPY_SINGLECOLOR", "COPY_MONOCOLOR", "FAX_RECEIVE",
            "SCAN_TOTAL", "SCAN_COPY", "SCAN_FAX", "SCAN_OTHER", "FAX_TRANSMISSION_PAGES", "FAX_TRANSMISSION_TIME",
            "DUPLEX_1_SIDED", "DUPLEX_2_SIDED", "COMBINE_NONE", "COMBINE_2_IN_1", "COMBINE_4_IN_1",
            "PS_1", "PS_2", "PS_3", "PS_4", "PS_5", "PS_OTHER" };

        public AccountInfoDataSet()
        {
            DataSetName = "AccountInfoDataSet";
            Tables.Add(ACC_DEVICE = new ACC_DEVICEDataTable());
            Tables.Add(ACC_COUNTERS = new ACC_COUNTERSDataTable());
            Tables.Add(ACC_RESTRICTIONS = new ACC_RESTRICTIONSDataTable());
            Tables.Add(ACC_MEDIA = new ACC_MEDIADataTable());
            Tables.Add(ACC_MEDIA_LIST = new ACC_MEDIA_LISTDataTable());
            Tables.Add(ACCOUNTS = new ACCOUNTSDataTable());
            Tables.Add(ACCOUNTING_DEVICES = new ACCOUNTING_DEVICESDataTable());
            DataColumn device = ACC_DEVICE.Columns["DEVICE_ID"];
            Relations.Add(new DataRelation("ACC_DEVICE_ACC_COUNTERS", device, ACC_COUNTERS.Columns["DEVICE_ID"], false));
            Relations.Add(new DataRelation("ACC_DEVICE_ACC_RESTRICTIONS", device, ACC_RESTRICTIONS.Columns["DEVICE_ID"], false));
            Relations.Add(new DataRelation("ACC_DEVICE_ACC_MEDIA", device, ACC_MEDIA.Columns["DEVICE_ID"], false));
        }

        public ACC_DEVICEDataTable ACC_DEVICE { get; private set; }
        public ACC_COUNTERSDataTable ACC_COUNTERS { get; private set; }
        public ACC_RESTRICTIONSDataTable ACC_RESTRICTIONS { get; private set; }
        public ACC_MEDIADataTable ACC_MEDIA { get; private set; }
        public ACC_MEDIA_LISTDataTable ACC_MEDIA_LIST { get; private set; }
        public ACCOUNTSDataTable ACCOUNTS { get; private set; }
        public ACCOUNTING_DEVICESDataTable ACCOUNTING_DEVICES { get; private set; }

        /// <summary>A table whose rows are of one typed row class; enumerable and indexable.</summary>
        public abstract class Table<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
        {
            protected Table(string name) : base(name) { }

            protected void AddColumns(Type type, params string[] names)
            {
                foreach (string name in names)
                    Columns.Add(name, type);
            }

            protected void SetKey(params string[] names)
            {
                DataColumn[] key = new DataColumn[names.Length];
                for (int i = 0; i < names.Length; i++)
                    key[i] = Columns[names[i]];
                PrimaryKey = key;
            }

            public TRow this[int index]
            {
                get { return (TRow)Rows[index]; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            public IEnumerator<TRow> GetEnumerator()
            {
                foreach (TRow row in Rows)
                    yield return row;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class ACC_DEVICEDataTable : Table<ACC_DEVICERow>
        {
            public ACC_DEVICEDataTable() : base("ACC_DEVICE")
            {
                AddColumns(typeof(string), "DEVICE_ID");
                AddColumns(typeof(int), "MANAGE");
                AddColumns(typeof(string), "NUMBER_ACCOUNTS", "LIMIT_COUNTER_UNIT", "LIMITCOUNTER_MAX", "ACCOUNT_MODE_MAIN",
                    "ACCOUNT_MODE", "ERROR_REPORT", "LIMIT_REPORT", "JOB_ERROR", "JOB_LIMMIT", "PRINT_PERMITTION",
                    "COPY_COUNTER", "MANAGEMENT_TYPE");
                SetKey("DEVICE_ID");
            }

            protected override DataTable CreateInstance() { return new ACC_DEVICEDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ACC_DEVICERow(builder); }
        }

        public class ACC_DEVICERow : DataRow
        {
            internal ACC_DEVICERow(DataRowBuilder builder) : base(builder) { }

            public string DEVICE_ID
            {
                get { return this["DEVICE_ID"] as string; }
                set { this["DEVICE_ID"] = value; }
            }

            public int MANAGE
            {
                get { return (int)this["MANAGE"]; }
                set { this["MANAGE"] = value; }
            }

            public string NUMBER_ACCOUNTS
            {
                get { return this["NUMBER_ACCOUNTS"] as string; }
                set { this["NUMBER_ACCOUNTS"] = value; }
            }
        }

        public class ACC_COUNTERSDataTable : Table<ACC_COUNTERSRow>
        {
            public ACC_COUNTERSDataTable() : base("ACC_COUNTERS")
            {
                AddColumns(typeof(string), "DEVICE_ID", "ACCOUNT_ID", "ACCOUNT_STATUS");
                AddColumns(typeof(decimal), "ACCOUNT_STATUS_INT");
                AddColumns(typeof(string), "ACCOUNT_NAME", "ACCOUNT_SUBNAME");
                AddColumns(typeof(decimal), counterColumns);
                AddColumns(typeof(DateTime), "UPDATED");
                SetKey("DEVICE_ID", "ACCOUNT_ID");
            }

            protected override DataTable CreateInstance() { return new ACC_COUNTERSDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ACC_COUNTERSRow(builder); }
        }

        public class ACC_COUNTERSRow : DataRow
        {
            internal ACC_COUNTERSRow(DataRowBuilder builder) : base(builder) { }

            public string DEVICE_ID
            {
                get { return this["DEVICE_ID"] as string; }
                set { this["DEVICE_ID"] = value; }
            }

            public string ACCOUNT_ID
            {
                get { return this["ACCOUNT_ID"] as string; }
                set { this["ACCOUNT_ID"] = value; }
            }

            public string ACCOUNT_STATUS
            {
                get { return this["ACCOUNT_STATUS"] as string; }
                set { this["ACCOUNT_STATUS"] = value; }
            }

            public decimal ACCOUNT_STATUS_INT
            {
                get { return (decimal)this["ACCOUNT_STATUS_INT"]; }
                set { this["ACCOUNT_STATUS_INT"] = value; }
            }

            public bool IsACCOUNT_STATUS_INTNull()
            {
                return IsNull("ACCOUNT_STATUS_INT");
            }

            public string ACCOUNT_NAME
            {
                get { return this["ACCOUNT_NAME"] as string; }
                set { this["ACCOUNT_NAME"] = value; }
            }

            public string ACCOUNT_SUBNAME
            {
                get { return this["ACCOUNT_SUBNAME"] as string; }
                set { this["ACCOUNT_SUBNAME"] = value; }
            }

            public DateTime UPDATED
            {
                get { return (DateTime)this["UPDATED"]; }
                set { this["UPDATED"] = value; }
            }
        }

        public class ACC_RESTRICTIONSDataTable : Table<DataRow>
        {
            public ACC_RESTRICTIONSDataTable() : base("ACC_RESTRICTIONS")
            {
                AddColumns(typeof(string), "DEVICE_ID", "ACCOUNT_ID", "PRINT_TOTAL_R", "PRINT_FULLCOLOR_R", "PRINT_SINGLECOLOR_R",
                    "COPY_TOTAL_R", "COPY_FULLCOLOR_R", "COPY_SINGLECOLOR_R", "SCAN_TOTAL_R", "SCAN_OTHER_R",
                    "FAX_TRANSMISSION_R", "FAX_TRANSMISSION_PORT_R", "TOTAL_COUNTER");
                SetKey("DEVICE_ID", "ACCOUNT_ID");
            }

            protected override DataTable CreateInstance() { return new ACC_RESTRICTIONSDataTable(); }
        }

        public class ACC_MEDIADataTable : Table<DataRow>
        {
            public ACC_MEDIADataTable() : base("ACC_MEDIA")
            {
                AddColumns(typeof(string), "DEVICE_ID", "MEDIA_ID", "PAPER_SIZE", "MEDIA_TYPE");
                SetKey("DEVICE_ID", "MEDIA_ID");
            }

            protected override DataTable CreateInstance() { return new ACC_MEDIADataTable(); }
        }

        public class ACC_MEDIA_LISTDataTable : Table<DataRow>
        {
            public ACC_MEDIA_LISTDataTable() : base("ACC_MEDIA_LIST")
            {
                AddColumns(typeof(string), "DEVICE_ID");
                AddColumns(typeof(int), "MEDIA_TYPE");
                AddColumns(typeof(string), "MEDIA_NAME");
                SetKey("DEVICE_ID", "MEDIA_TYPE", "MEDIA_NAME");
            }

            protected override DataTable CreateInstance() { return new ACC_MEDIA_LISTDataTable(); }
        }

        /// <summary>Counters summed over every device per account (ACCOUNTSTableAdapter's query).</summary>
        public class ACCOUNTSDataTable : Table<ACCOUNTSRow>
        {
            public ACCOUNTSDataTable() : base("ACCOUNTS")
            {
                AddColumns(typeof(string), "ACCOUNT_ID");
                AddColumns(typeof(decimal), "ACCOUNT_STATUS_INT");
                AddColumns(typeof(decimal), counterColumns);
            }

            protected override DataTable CreateInstance() { return new ACCOUNTSDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ACCOUNTSRow(builder); }
        }

        public class ACCOUNTSRow : DataRow
        {
            internal ACCOUNTSRow(DataRowBuilder builder) : base(builder) { }
        }

        /// <summary>Managed devices with their counters summed over the accounts (ACCOUNTING_DEVICESTableAdapter's query).</summary>
        public class ACCOUNTING_DEVICESDataTable : Table<ACCOUNTING_DEVICESRow>
        {
            public ACCOUNTING_DEVICESDataTable() : base("ACCOUNTING_DEVICES")
            {
                AddColumns(typeof(string), "DEVICE_ID", "DEVICE_STATUS", "DISPLAY_NAME", "IP_ADDRESS", "IP_ADDRESS_FOR_SORTING",
                    "HOST_NAME", "MODEL_NAME", "BASE_MODEL_NAME");
                AddColumns(typeof(int), "MANAGE");
                AddColumns(typeof(string), "COLOR_MONO");
                AddColumns(typeof(decimal), "PRINTED_PAGE_TOTAL", "SCANNED_PAGE_TOTAL");
                AddColumns(typeof(decimal), counterColumns);
            }

            protected override DataTable CreateInstance() { return new ACCOUNTING_DEVICESDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ACCOUNTING_DEVICESRow(builder); }
        }

        public class ACCOUNTING_DEVICESRow : DataRow
        {
            internal ACCOUNTING_DEVICESRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
