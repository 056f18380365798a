/*
 * Writes one edited row of the account counter table back to the database by filling the Adapter's
 * update command and running it once. Update takes every column twice. The 39 new values fill
 * parameter slots 0 to 38. The original key values fill slots 39 and 40, and each of the other 37
 * originals fills a pair of slots: a 0/1 flag followed by the value. Null strings and empty
 * nullables become DBNull, except the device and account identifiers, which must be present. The
 * connection is opened only if it is not already open, is closed afterwards only if it started
 * closed, and the row count from ExecuteNonQuery is returned.
 */
#pragma warning disable 1591

namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ACC_COUNTERSTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Binds the arguments by position into Adapter.UpdateCommand, which is reached through the
        /// same property on every call. Each parameter value set here therefore stays on the
        /// command until a later call overwrites it. Every slot from 0 to 114 is assigned on any
        /// call that does not throw, so the command must hold at least 115 parameters. Because
        /// slots are addressed only by index, changing the argument order or the command's
        /// parameter list without changing the other puts values into the wrong columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string DEVICE_ID, string ACCOUNT_ID, string ACCOUNT_STATUS, decimal? ACCOUNT_STATUS_INT, string ACCOUNT_NAME, string ACCOUNT_SUBNAME, decimal? PRINT_TOTAL, decimal? PRINT_FULLCOLOR, decimal? PRINT_FULLCOLOR_LEVEL1, decimal? PRINT_FULLCOLOR_LEVEL2, decimal? PRINT_FULLCOLOR_LEVEL3, decimal? PRINT_SINGLECOLOR, decimal? PRINT_MONOCOLOR, decimal? COPY_TOTAL, decimal? COPY_FULLCOLOR, decimal? COPY_FULLCOLOR_LEVEL1, decimal? COPY_FULLCOLOR_LEVEL2, decimal? COPY_FULLCOLOR_LEVEL3, decimal? COPY_SINGLECOLOR, decimal? COPY_MONOCOLOR, decimal? FAX_RECEIVE, decimal? SCAN_TOTAL, decimal? SCAN_COPY, decimal? SCAN_FAX, decimal? SCAN_OTHER, decimal? FAX_TRANSMISSION_PAGES, decimal? FAX_TRANSMISSION_TIME, decimal? DUPLEX_1_SIDED, decimal? DUPLEX_2_SIDED, decimal? COMBINE_NONE, decimal? COMBINE_2_IN_1, decimal? COMBINE_4_IN_1, decimal? PS_1, decimal? PS_2, decimal? PS_3, decimal? PS_4, decimal? PS_5, decimal? PS_OTHER, System.Nullable<System.DateTime> UPDATED, string Original_DEVICE_ID, string Original_ACCOUNT_ID, string Original_ACCOUNT_STATUS, decimal? Original_ACCOUNT_STATUS_INT, string Original_ACCOUNT_NAME, string Original_ACCOUNT_SUBNAME, decimal? Original_PRINT_TOTAL, decimal? Original_PRINT_FULLCOLOR, decimal? Original_PRINT_FULLCOLOR_LEVEL1, decimal? Original_PRINT_FULLCOLOR_LEVEL2, decimal? Original_PRINT_FULLCOLOR_LEVEL3, decimal? Original_PRINT_SINGLECOLOR, decimal? Original_PRINT_MONOCOLOR, decimal? Original_COPY_TOTAL, decimal? Original_COPY_FULLCOLOR, decimal? Original_COPY_FULLCOLOR_LEVEL1, decimal? Original_COPY_FULLCOLOR_LEVEL2, decimal? Original_COPY_FULLCOLOR_LEVEL3, decimal? Original_COPY_SINGLECOLOR, decimal? Original_COPY_MONOCOLOR, decimal? Original_FAX_RECEIVE, decimal? Original_SCAN_TOTAL, decimal? Original_SCAN_COPY, decimal? Original_SCAN_FAX, decimal? Original_SCAN_OTHER, decimal? Original_FAX_TRANSMISSION_PAGES, decimal? Original_FAX_TRANSMISSION_TIME, decimal? Original_DUPLEX_1_SIDED, decimal? Original_DUPLEX_2_SIDED, decimal? Original_COMBINE_NONE, decimal? Original_COMBINE_2_IN_1, decimal? Original_COMBINE_4_IN_1, decimal? Original_PS_1, decimal? Original_PS_2, decimal? Original_PS_3, decimal? Original_PS_4, decimal? Original_PS_5, decimal? Original_PS_OTHER, System.Nullable<System.DateTime> Original_UPDATED) {
            // These two identifiers and their two originals are the only arguments rejected on
            // null. Every other argument accepts null or an empty nullable and is sent as DBNull
            // instead.
            if ((DEVICE_ID == null)) {
                // This check runs before any slot is written, so a null DEVICE_ID leaves the
                // command exactly as the previous call left it.
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                // Slot 0 receives the device identifier exactly as passed. The string cast does
                // not trim it or change its case.
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            // This check comes after slot 0 has been written, so a null account identifier throws
            // with slot 0 already holding this call's device identifier.
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                // Slots 0 and 1 only ever receive non-null strings, because the null cases throw
                // before reaching these assignments.
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(ACCOUNT_ID));
            }
            // Optional columns are always written, with DBNull.Value on null, rather than skipped.
            // The command is reused, so skipping the assignment would leave the previous call's
            // value in the slot.
            if ((ACCOUNT_STATUS == null)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                // Any non-null string is sent as is, including an empty one. Only null is turned
                // into DBNull.
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(ACCOUNT_STATUS));
            }
            // Nullable decimals are tested with HasValue, so the branch order is the reverse of
            // the string case: the value branch comes first and DBNull is the fallback.
            if ((ACCOUNT_STATUS_INT.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((decimal)(ACCOUNT_STATUS_INT.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            // ACCOUNT_NAME in slot 4 and ACCOUNT_SUBNAME in slot 5 follow the same null-to-DBNull
            // rule as ACCOUNT_STATUS in slot 2.
            if ((ACCOUNT_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(ACCOUNT_NAME));
            }
            if ((ACCOUNT_SUBNAME == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(ACCOUNT_SUBNAME));
            }
            // A count of zero still has HasValue true and is sent as 0m. Only a missing count
            // becomes DBNull, so 0 and NULL stay distinct in the stored row.
            if ((PRINT_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((decimal)(PRINT_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            // The print counters occupy slots 6 to 12 in argument order: total, full colour, three
            // full colour levels, single colour and mono colour.
            if ((PRINT_FULLCOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((decimal)(PRINT_FULLCOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((PRINT_FULLCOLOR_LEVEL1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((decimal)(PRINT_FULLCOLOR_LEVEL1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((PRINT_FULLCOLOR_LEVEL2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((decimal)(PRINT_FULLCOLOR_LEVEL2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((PRINT_FULLCOLOR_LEVEL3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((decimal)(PRINT_FULLCOLOR_LEVEL3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((PRINT_SINGLECOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((decimal)(PRINT_SINGLECOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((PRINT_MONOCOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((decimal)(PRINT_MONOCOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            // COPY_TOTAL takes slot 13, directly after the last print counter in slot 12.
            if ((COPY_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((decimal)(COPY_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            // Each copy counter sits seven slots after its print counterpart. For example,
            // COPY_FULLCOLOR_LEVEL2 is slot 16 and PRINT_FULLCOLOR_LEVEL2 is slot 9.
            if ((COPY_FULLCOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((decimal)(COPY_FULLCOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((COPY_FULLCOLOR_LEVEL1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((decimal)(COPY_FULLCOLOR_LEVEL1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((COPY_FULLCOLOR_LEVEL2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((decimal)(COPY_FULLCOLOR_LEVEL2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((COPY_FULLCOLOR_LEVEL3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((decimal)(COPY_FULLCOLOR_LEVEL3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((COPY_SINGLECOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((decimal)(COPY_SINGLECOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((COPY_MONOCOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((decimal)(COPY_MONOCOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            // FAX_RECEIVE takes slot 20, between the copy counters in 13 to 19 and the scan
            // counters that follow.
            if ((FAX_RECEIVE.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((decimal)(FAX_RECEIVE.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            // The four scan counters take slots 21 to 24 in the order total, copy, fax, other.
            if ((SCAN_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((decimal)(SCAN_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((SCAN_COPY.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((decimal)(SCAN_COPY.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((SCAN_FAX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((decimal)(SCAN_FAX.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((SCAN_OTHER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((decimal)(SCAN_OTHER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            // The fax transmission pages and time, in slots 25 and 26, are both decimals. The time
            // is therefore passed as a plain number with no unit conversion here.
            if ((FAX_TRANSMISSION_PAGES.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((decimal)(FAX_TRANSMISSION_PAGES.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((FAX_TRANSMISSION_TIME.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((decimal)(FAX_TRANSMISSION_TIME.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            // The two duplex counters take slots 27 and 28. The three combine counters that follow
            // take slots 29 to 31.
            if ((DUPLEX_1_SIDED.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((decimal)(DUPLEX_1_SIDED.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((DUPLEX_2_SIDED.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((decimal)(DUPLEX_2_SIDED.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            // COMBINE_NONE in slot 29 is handled like every other counter. A zero is sent as 0 and
            // only a missing value becomes DBNull.
            if ((COMBINE_NONE.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((decimal)(COMBINE_NONE.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((COMBINE_2_IN_1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((decimal)(COMBINE_2_IN_1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((COMBINE_4_IN_1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((decimal)(COMBINE_4_IN_1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            // PS_1 to PS_5 and PS_OTHER take slots 32 to 37 in that order.
            if ((PS_1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((decimal)(PS_1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((PS_2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((decimal)(PS_2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((PS_3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((decimal)(PS_3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((PS_4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((decimal)(PS_4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((PS_5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((decimal)(PS_5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            // PS_OTHER in slot 37 is the last decimal among the new values. Only UPDATED remains
            // before the originals.
            if ((PS_OTHER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((decimal)(PS_OTHER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            // UPDATED is the only new value sent as a DateTime. The value is passed unchanged,
            // with no conversion of its Kind. Slot 38 ends the new-value block, so the originals
            // start at slot 39.
            if ((UPDATED.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((System.DateTime)(UPDATED.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            // Unlike every later original, the original key values take single slots with no flag.
            // They are required, so a null here throws after slots 0 to 38 already hold this
            // call's new values.
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(Original_DEVICE_ID));
            }
            // Nothing compares these originals with DEVICE_ID and ACCOUNT_ID. A call may therefore
            // pass new key values that differ from the original ones, and each set goes to its own
            // slots.
            if ((Original_ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("Original_ACCOUNT_ID");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(Original_ACCOUNT_ID));
            }
            // From here on, each original takes two slots: a flag, then the value. An original
            // whose new value sits in slot k gets flag slot 2k+37 and value slot 2k+38, so
            // ACCOUNT_STATUS (k=2) uses 41 and 42. The flag is 1 when the original is null and 0
            // otherwise. Because SQL never treats a comparison with NULL as true, the value slot
            // alone cannot express a null original, and the flag carries that case.
            if ((Original_ACCOUNT_STATUS == null)) {
                // The object cast boxes the int 1, so the flag slot receives an Int32 rather than
                // a bool.
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                // An empty string counts as present here. It gets flag 0 with the empty string in
                // slot 42, not flag 1 with DBNull.
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(Original_ACCOUNT_STATUS));
            }
            // For nullable originals the branches are in the other order, HasValue first, but the
            // mapping is the same: a value gives flag 0 and no value gives flag 1.
            if ((Original_ACCOUNT_STATUS_INT.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[44].Value = ((decimal)(Original_ACCOUNT_STATUS_INT.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            // Original_ACCOUNT_NAME (k=4) uses flag slot 45 and value slot 46.
            // Original_ACCOUNT_SUBNAME (k=5) follows in 47 and 48.
            if ((Original_ACCOUNT_NAME == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(Original_ACCOUNT_NAME));
            }
            if ((Original_ACCOUNT_SUBNAME == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(Original_ACCOUNT_SUBNAME));
            }
            // Example: Original_PRINT_TOTAL = 120 sets slot 49 to 0 and slot 50 to 120m. A null
            // sets slot 49 to 1 and slot 50 to DBNull. An original of 0 is a value, so it gives
            // flag 0 with 0m.
            if ((Original_PRINT_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[50].Value = ((decimal)(Original_PRINT_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINT_FULLCOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((decimal)(Original_PRINT_FULLCOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            // The three full colour level originals use the pairs (53,54), (55,56) and (57,58),
            // from k = 8, 9 and 10.
            if ((Original_PRINT_FULLCOLOR_LEVEL1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((decimal)(Original_PRINT_FULLCOLOR_LEVEL1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINT_FULLCOLOR_LEVEL2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[56].Value = ((decimal)(Original_PRINT_FULLCOLOR_LEVEL2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINT_FULLCOLOR_LEVEL3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((decimal)(Original_PRINT_FULLCOLOR_LEVEL3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINT_SINGLECOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((decimal)(Original_PRINT_SINGLECOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((Original_PRINT_MONOCOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((decimal)(Original_PRINT_MONOCOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            // Original_COPY_TOTAL (k=13) gets flag slot 63 and value slot 64, by the 2k+37 and
            // 2k+38 rule.
            if ((Original_COPY_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((decimal)(Original_COPY_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((Original_COPY_FULLCOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((decimal)(Original_COPY_FULLCOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Original_COPY_FULLCOLOR_LEVEL1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((decimal)(Original_COPY_FULLCOLOR_LEVEL1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((Original_COPY_FULLCOLOR_LEVEL2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((decimal)(Original_COPY_FULLCOLOR_LEVEL2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_COPY_FULLCOLOR_LEVEL3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((decimal)(Original_COPY_FULLCOLOR_LEVEL3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Original_COPY_SINGLECOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((decimal)(Original_COPY_SINGLECOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((Original_COPY_MONOCOLOR.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((decimal)(Original_COPY_MONOCOLOR.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            // Original_FAX_RECEIVE (k=20) uses slots 77 and 78. The scan originals then follow
            // from 79 to 86.
            if ((Original_FAX_RECEIVE.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((decimal)(Original_FAX_RECEIVE.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((Original_SCAN_TOTAL.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((decimal)(Original_SCAN_TOTAL.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((Original_SCAN_COPY.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((decimal)(Original_SCAN_COPY.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((Original_SCAN_FAX.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((decimal)(Original_SCAN_FAX.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((Original_SCAN_OTHER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((decimal)(Original_SCAN_OTHER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            // The fax transmission originals use (87,88) for pages and (89,90) for time, from k =
            // 25 and 26.
            if ((Original_FAX_TRANSMISSION_PAGES.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((decimal)(Original_FAX_TRANSMISSION_PAGES.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((Original_FAX_TRANSMISSION_TIME.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((decimal)(Original_FAX_TRANSMISSION_TIME.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            // The duplex originals use (91,92) and (93,94). The combine originals after them use
            // (95,96), (97,98) and (99,100).
            if ((Original_DUPLEX_1_SIDED.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((decimal)(Original_DUPLEX_1_SIDED.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            if ((Original_DUPLEX_2_SIDED.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((decimal)(Original_DUPLEX_2_SIDED.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            if ((Original_COMBINE_NONE.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((decimal)(Original_COMBINE_NONE.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            if ((Original_COMBINE_2_IN_1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((decimal)(Original_COMBINE_2_IN_1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((Original_COMBINE_4_IN_1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((decimal)(Original_COMBINE_4_IN_1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            // Original_PS_1 (k=32) starts the PS pairs at 101 and 102. Each later PS original
            // moves two slots on.
            if ((Original_PS_1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((decimal)(Original_PS_1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            if ((Original_PS_2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((decimal)(Original_PS_2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((Original_PS_3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((decimal)(Original_PS_3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            if ((Original_PS_4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((decimal)(Original_PS_4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            if ((Original_PS_5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((decimal)(Original_PS_5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            // Original_PS_OTHER (k=37) uses slots 111 and 112, the last decimal pair.
            if ((Original_PS_OTHER.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((decimal)(Original_PS_OTHER.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            // Original_UPDATED (k=38) fills the final pair, 113 and 114, so slot 114 is the
            // highest index this method writes.
            if ((Original_UPDATED.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                // The original timestamp is passed as the DateTime received, with no rounding or
                // Kind change applied here.
                this.Adapter.UpdateCommand.Parameters[114].Value = ((System.DateTime)(Original_UPDATED.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            // The state is captured before any opening, so the finally block can tell whether this
            // call or the caller opened the connection.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enum, so the test masks the Open bit. A state such as
            // Open combined with Executing or Fetching still counts as open and is not reopened.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Opening here lets Update be called with a closed connection. The matching close
                // is in the finally block.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            // The variable is declared outside the try block so the result survives the finally
            // block and can be returned after it.
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows the statement affected. Any exception
                // it raises propagates to the caller once the finally block has run.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // Only a connection that was Closed at the start is closed again. A caller that
                // opened it beforehand, for instance to group several calls, gets it back still
                // open, even when the execution threw.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // The count is returned unchanged and not checked here. A result of 0 means the
            // statement changed no row, and the caller decides how to treat that.
            return returnValue;
        }
    }
}

#pragma warning restore 1591
