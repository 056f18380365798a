using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Account.Data.AccountInfoData
{
    /// <summary>
    /// One row to write into (or read from) an accounting table: its key values in the table's
    /// primary key order, its column values by column name, and the rows that hang under it (an
    /// ACC_DEVICE entry holds its ACC_COUNTERS, ACC_RESTRICTIONS, ACC_MEDIA and ACC_MEDIA_LIST
    /// entries).
    /// </summary>
    public class ObjectE
    {
        public ObjectE(params object[] ids)
        {
            IDs = new List<object>(ids);
            Properties = new PropertyCollection();
            InnerObjects = new List<ObjectE>();
        }

        public List<object> IDs { get; private set; }

        public string TableName { get; set; }

        public PropertyCollection Properties { get; private set; }

        public List<ObjectE> InnerObjects { get; private set; }
    }

    /// <summary>Column values by column name; enumerates as DictionaryEntry.</summary>
    public class PropertyCollection : Hashtable
    {
        public ICollection PropertyNames
        {
            get { return Keys; }
        }
    }

    /// <summary>The kind of change an accounting event reports (AccountInfoDBConstant.GetEventName).</summary>
    public enum EventType
    {
        Insert,
        Update,
        Delete
    }

    /// <summary>An account's limit status bits, as AccountInfoDBConstant.ACC_LIMIT_CONSTANT_* number them.</summary>
    public enum AccountDBStatus
    {
        No = AccountInfoDBConstant.ACC_LIMIT_CONSTANT_UNLIMIT,
        OK = AccountInfoDBConstant.ACC_LIMIT_CONSTANT_NORMAL,
        Warn = AccountInfoDBConstant.ACC_LIMIT_CONSTANT_WARNING,
        Over = AccountInfoDBConstant.ACC_LIMIT_CONSTANT_EXCEEDED
    }
}
