#pragma warning disable 1591

namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    
    
    public partial class ACC_COUNTERSTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Returns the number of rows the delete command reports as affected, taken straight from
        /// ExecuteNonQuery, so 0 means no row matched and the method does not treat that as an
        /// error. The DataObjectMethod attribute marks this as the default delete method for
        /// designer-driven data binding. Slots are reached only by index: argument n (0-based, n of
        /// 2 or more) writes its indicator to slot 2n-2 and its value to slot 2n-1. So
        /// ACCOUNT_STATUS (n=2) lands in 2 and 3, and Original_UPDATED (n=38) in 74 and 75.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(
                    string Original_DEVICE_ID, 
                    string Original_ACCOUNT_ID, 
                    string Original_ACCOUNT_STATUS, 
                    global::System.Nullable<decimal> Original_ACCOUNT_STATUS_INT, 
                    string Original_ACCOUNT_NAME, 
                    string Original_ACCOUNT_SUBNAME, 
                    global::System.Nullable<decimal> Original_PRINT_TOTAL, 
                    global::System.Nullable<decimal> Original_PRINT_FULLCOLOR, 
                    global::System.Nullable<decimal> Original_PRINT_FULLCOLOR_LEVEL1, 
                    global::System.Nullable<decimal> Original_PRINT_FULLCOLOR_LEVEL2, 
                    global::System.Nullable<decimal> Original_PRINT_FULLCOLOR_LEVEL3, 
                    global::System.Nullable<decimal> Original_PRINT_SINGLECOLOR, 
                    global::System.Nullable<decimal> Original_PRINT_MONOCOLOR, 
                    global::System.Nullable<decimal> Original_COPY_TOTAL, 
                    global::System.Nullable<decimal> Original_COPY_FULLCOLOR, 
                    global::System.Nullable<decimal> Original_COPY_FULLCOLOR_LEVEL1, 
                    global::System.Nullable<decimal> Original_COPY_FULLCOLOR_LEVEL2, 
                    global::System.Nullable<decimal> Original_COPY_FULLCOLOR_LEVEL3, 
                    global::System.Nullable<decimal> Original_COPY_SINGLECOLOR, 
                    global::System.Nullable<decimal> Original_COPY_MONOCOLOR, 
                    global::System.Nullable<decimal> Original_FAX_RECEIVE, 
                    global::System.Nullable<decimal> Original_SCAN_TOTAL, 
                    global::System.Nullable<decimal> Original_SCAN_COPY, 
                    global::System.Nullable<decimal> Original_SCAN_FAX, 
                    global::System.Nullable<decimal> Original_SCAN_OTHER, 
                    global::System.Nullable<decimal> Original_FAX_TRANSMISSION_PAGES, 
                    global::System.Nullable<decimal> Original_FAX_TRANSMISSION_TIME, 
                    global::System.Nullable<decimal> Original_DUPLEX_1_SIDED, 
                    global::System.Nullable<decimal> Original_DUPLEX_2_SIDED, 
                    global::System.Nullable<decimal> Original_COMBINE_NONE, 
                    global::System.Nullable<decimal> Original_COMBINE_2_IN_1, 
                    global::System.Nullable<decimal> Original_COMBINE_4_IN_1, 
                    global::System.Nullable<decimal> Original_PS_1, 
                    global::System.Nullable<decimal> Original_PS_2, 
                    global::System.Nullable<decimal> Original_PS_3, 
                    global::System.Nullable<decimal> Original_PS_4, 
                    global::System.Nullable<decimal> Original_PS_5, 
                    global::System.Nullable<decimal> Original_PS_OTHER, 
                    global::System.Nullable<global::System.DateTime> Original_UPDATED) {
            // The first key is mandatory: a null DEVICE_ID throws ArgumentNullException before any
            // slot is written or any connection is touched. An empty string is not null and goes
            // into slot 0 unchanged.
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((string)(Original_DEVICE_ID));
            }
            // The second key is also mandatory, but by the time it is checked slot 0 already holds
            // the new DEVICE_ID. A null ACCOUNT_ID therefore throws with that one slot changed on
            // the command and nothing executed. Only these two keys use a single slot each, which
            // is why the paired slots that follow start at index 2.
            if ((Original_ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("Original_ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((string)(Original_ACCOUNT_ID));
            }
            // Nullable string columns use the indicator pair: null writes 1 to the indicator slot
            // and DBNull.Value to the value slot, and any other string writes 0 and the string.
            // For example, an ACCOUNT_STATUS of null gives slot 2 = 1 and slot 3 = DBNull, while
            // "A" gives slot 2 = 0 and slot 3 = "A". The indicator slot always gets a non-null
            // integer, so the command receives a plain value there even when the column's original
            // was null.
            if ((Original_ACCOUNT_STATUS == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((string)(Original_ACCOUNT_STATUS));
            }
            // Nullable numeric columns follow the same pairing but test HasValue first, so the
            // branches are in the opposite order from the string blocks; the indicator is still 0
            // for a value and 1 for none. Tracing ACCOUNT_STATUS_INT = 5 gives slot 4 = 0 and slot
            // 5 = 5m; with no value, slot 4 = 1 and slot 5 = DBNull. Swapping the constants in one
            // block would invert the convention for that column alone.
            if ((Original_ACCOUNT_STATUS_INT.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((object)(Original_ACCOUNT_STATUS_INT.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            // ACCOUNT_NAME is the third paired column, at slots 6 and 7. Only null counts as
            // missing here; an empty or whitespace string is bound as a real value with indicator
            // 0.
            if ((Original_ACCOUNT_NAME == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((string)(Original_ACCOUNT_NAME));
            }
            // ACCOUNT_SUBNAME fills slots 8 and 9 and closes the string columns; every block after
            // this one carries a Nullable value and tests HasValue.
            if ((Original_ACCOUNT_SUBNAME == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((string)(Original_ACCOUNT_SUBNAME));
            }
            // The seven print counters occupy slots 10 through 23 in this order: total, full
            // color, full color levels 1 to 3, single color and mono color. A PRINT_TOTAL of 1200
            // binds slot 10 = 0 and slot 11 = 1200m; the decimal is boxed unchanged, so no
            // rounding or scaling happens here.
            if ((Original_PRINT_TOTAL.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((object)(Original_PRINT_TOTAL.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            // PRINT_FULLCOLOR uses slots 12 and 13. A value of zero still counts as present:
            // HasValue is true, so slot 12 = 0 and slot 13 = 0m, which differs from the null case
            // of 1 and DBNull.
            if ((Original_PRINT_FULLCOLOR.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((object)(Original_PRINT_FULLCOLOR.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            // The three full-color level counters take the consecutive pairs 14–15, 16–17 and
            // 18–19. Each is checked on its own, so any mix of present and missing levels is
            // accepted.
            if ((Original_PRINT_FULLCOLOR_LEVEL1.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((object)(Original_PRINT_FULLCOLOR_LEVEL1.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            // PRINT_FULLCOLOR_LEVEL2 pairs slots 16 and 17: with a value of 40, slot 16 = 0 and
            // slot 17 = 40m.
            if ((Original_PRINT_FULLCOLOR_LEVEL2.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((object)(Original_PRINT_FULLCOLOR_LEVEL2.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            // LEVEL3 is argument n=10, so the rule gives 2·10−2 = 18 and 2·10−1 = 19, matching the
            // indices written here.
            if ((Original_PRINT_FULLCOLOR_LEVEL3.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((object)(Original_PRINT_FULLCOLOR_LEVEL3.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            // PRINT_SINGLECOLOR (20–21) and PRINT_MONOCOLOR (22–23) finish the print group; the
            // next slot, 24, begins the copy counters.
            if ((Original_PRINT_SINGLECOLOR.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((object)(Original_PRINT_SINGLECOLOR.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            if ((Original_PRINT_MONOCOLOR.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = ((object)(Original_PRINT_MONOCOLOR.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            // The copy counters mirror the print group exactly: seven columns in the same order,
            // shifted by 14 slots. COPY_TOTAL uses 24 and 25 just as PRINT_TOTAL uses 10 and 11,
            // and COPY_MONOCOLOR ends at 37. Moving a column in the argument list without moving
            // its parameter pair shifts every later slot.
            if ((Original_COPY_TOTAL.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = ((object)(Original_COPY_TOTAL.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            // COPY_FULLCOLOR is argument n=14 and so lands in slots 26 and 27.
            if ((Original_COPY_FULLCOLOR.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = ((object)(Original_COPY_FULLCOLOR.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            // The copy level counters sit at 28–29, 30–31 and 32–33. A negative decimal is not
            // rejected and is bound as given.
            if ((Original_COPY_FULLCOLOR_LEVEL1.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[29])).Value = ((object)(Original_COPY_FULLCOLOR_LEVEL1.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            if ((Original_COPY_FULLCOLOR_LEVEL2.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[30])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[31])).Value = ((object)(Original_COPY_FULLCOLOR_LEVEL2.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[30])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            if ((Original_COPY_FULLCOLOR_LEVEL3.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[32])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[33])).Value = ((object)(Original_COPY_FULLCOLOR_LEVEL3.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[32])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[33])).Value = global::System.DBNull.Value;
            }
            // COPY_SINGLECOLOR uses slots 34 and 35.
            if ((Original_COPY_SINGLECOLOR.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[34])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[35])).Value = ((object)(Original_COPY_SINGLECOLOR.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[34])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            // COPY_MONOCOLOR ends the copy group at slots 36 and 37.
            if ((Original_COPY_MONOCOLOR.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[36])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[37])).Value = ((object)(Original_COPY_MONOCOLOR.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[36])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            // FAX_RECEIVE stands alone between the copy and scan groups, at slots 38 and 39.
            if ((Original_FAX_RECEIVE.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[38])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[39])).Value = ((object)(Original_FAX_RECEIVE.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[38])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            // The four scan counters fill slots 40 through 47 in the order total, copy, fax,
            // other. Nothing here checks that SCAN_TOTAL equals the sum of the other three; each
            // value is bound as passed.
            if ((Original_SCAN_TOTAL.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[40])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[41])).Value = ((object)(Original_SCAN_TOTAL.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[40])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            if ((Original_SCAN_COPY.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[42])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[43])).Value = ((object)(Original_SCAN_COPY.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[42])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[43])).Value = global::System.DBNull.Value;
            }
            if ((Original_SCAN_FAX.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[44])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[45])).Value = ((object)(Original_SCAN_FAX.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[44])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            // SCAN_OTHER is argument n=24 and ends the scan group at slots 46 and 47.
            if ((Original_SCAN_OTHER.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[46])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[47])).Value = ((object)(Original_SCAN_OTHER.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[46])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            // The two fax transmission columns, page count and time, use slots 48–49 and 50–51.
            // Both are plain decimals here, so no unit conversion is applied to the time value.
            if ((Original_FAX_TRANSMISSION_PAGES.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[48])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[49])).Value = ((object)(Original_FAX_TRANSMISSION_PAGES.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[48])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            // FAX_TRANSMISSION_TIME is argument n=26, giving 2·26−2 = 50 and 2·26−1 = 51.
            if ((Original_FAX_TRANSMISSION_TIME.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[50])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[51])).Value = ((object)(Original_FAX_TRANSMISSION_TIME.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[50])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            // The duplex counters take 52–53 for one-sided and 54–55 for two-sided.
            if ((Original_DUPLEX_1_SIDED.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[52])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[53])).Value = ((object)(Original_DUPLEX_1_SIDED.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[52])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            if ((Original_DUPLEX_2_SIDED.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[54])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[55])).Value = ((object)(Original_DUPLEX_2_SIDED.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[54])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[55])).Value = global::System.DBNull.Value;
            }
            // The three combine counters take 56–57, 58–59 and 60–61, in the order none, 2-in-1,
            // 4-in-1.
            if ((Original_COMBINE_NONE.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[56])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[57])).Value = ((object)(Original_COMBINE_NONE.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[56])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[57])).Value = global::System.DBNull.Value;
            }
            if ((Original_COMBINE_2_IN_1.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[58])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[59])).Value = ((object)(Original_COMBINE_2_IN_1.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[58])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[59])).Value = global::System.DBNull.Value;
            }
            // COMBINE_4_IN_1, at 60 and 61, is the last of the combine counters.
            if ((Original_COMBINE_4_IN_1.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[60])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[61])).Value = ((object)(Original_COMBINE_4_IN_1.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[60])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[61])).Value = global::System.DBNull.Value;
            }
            // The six PS columns, 1 through 5 and then OTHER, fill slots 62 through 73, two per
            // column.
            if ((Original_PS_1.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[62])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[63])).Value = ((object)(Original_PS_1.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[62])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[63])).Value = global::System.DBNull.Value;
            }
            if ((Original_PS_2.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[64])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[65])).Value = ((object)(Original_PS_2.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[64])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[65])).Value = global::System.DBNull.Value;
            }
            if ((Original_PS_3.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[66])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[67])).Value = ((object)(Original_PS_3.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[66])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[67])).Value = global::System.DBNull.Value;
            }
            if ((Original_PS_4.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[68])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[69])).Value = ((object)(Original_PS_4.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[68])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[69])).Value = global::System.DBNull.Value;
            }
            // PS_5 is argument n=36 and so uses slots 70 and 71.
            if ((Original_PS_5.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[70])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[71])).Value = ((object)(Original_PS_5.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[70])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[71])).Value = global::System.DBNull.Value;
            }
            // PS_OTHER is the last decimal column, at slots 72 and 73.
            if ((Original_PS_OTHER.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[72])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[73])).Value = ((object)(Original_PS_OTHER.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[72])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[73])).Value = global::System.DBNull.Value;
            }
            // UPDATED is the only DateTime column and the last pair, slots 74 and 75, making 76
            // slots in all. The DateTime is boxed as the caller supplies it, with no truncation or
            // time zone conversion here.
            if ((Original_UPDATED.HasValue == true)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[74])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[75])).Value = ((object)(Original_UPDATED.Value));
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[74])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[75])).Value = global::System.DBNull.Value;
            }
            // The state is read before opening so the finally block can restore it. A connection
            // the caller opened earlier stays open for the caller afterwards; only one this method
            // opened gets closed.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // ConnectionState is a flags enumeration, so the test masks out the Open bit rather
            // than comparing for equality. A state that includes Open along with another flag,
            // such as Executing or Fetching, counts as open and is not reopened.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Opening happens only after all 76 slots are set, so the argument checks above
                // never leave a connection open.
                this.Adapter.DeleteCommand.Connection.Open();
            }
            // Declared outside the try so it can be returned after the finally block runs.
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the delete touched, and 0 when
                // nothing matched. That count is passed back to the caller unchanged.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Runs whether or not ExecuteNonQuery throws, so an exception still closes a
                // connection this method opened and then propagates. A connection that was not
                // Closed beforehand, such as one the caller left open, is left open.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // The count reaches the caller only on success; on failure the exception from
            // ExecuteNonQuery propagates instead and no value is returned.
            return returnValue;
        }
    }
}

#pragma warning restore 1591
