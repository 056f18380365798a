/*******************************************************************/
/* File:   WhereConditionCreater.cs                                */
/* Date:   21 August 2023                                          */
/* Desc:   Converts a queye criteria to an SQL query               */
/*******************************************************************/
using System;
using System.Collections.Generic;

namespace Fenvevo.Host.Data.HostInfoData {
    /// <summary>
    /// Class to create create a condition
    /// </summary>
    public class WhereConditionCreater {
        #region Constants
        private const string DriverInfoSubQuery = @"
UPPER(host_host_info.host_name) NOT IN
(SELECT host_name
FROM host_driver_info
WHERE ({0}))
";

        private const string QueueInfoSubQuery = @"
UPPER(host_host_info.host_name) NOT IN
(SELECT host_name
FROM host_queue_info
WHERE ({0}))
";

        private const string DriverInfoTableName = "host_driver_info";
        private const string QueueInfoTableName = "host_queue_info";
        #endregion

        #region Member Variables
        private string conditionOperator;
        private string searchCriteria;
        private List<string> criterion;
        private Dictionary<string, List<string>> tables;
        private string[] conditions;
        #endregion

        /// <summary>
        /// Initializes a new instance of the WhereConditionCreater class
        /// </summary>
        /// <param name="searchCriteria">The search criteria</param>
        public WhereConditionCreater(string searchCriteria) {
            this.searchCriteria = searchCriteria;

            conditions = new string[] { "<>", " NOT", "=", " LIKE" };

            tables = new Dictionary<string, List<string>>();
            tables.Add(DriverInfoTableName, new List<string>());
            tables[DriverInfoTableName].Add("DRIVER_NAME");
            tables[DriverInfoTableName].Add("DRIVER_VERSION");

            tables.Add(QueueInfoTableName, new List<string>());
            tables[QueueInfoTableName].Add("QUEUE_NAME");
            tables[QueueInfoTableName].Add("SHARE_NAME");
        }

        /// <summary>
        /// Get the where condition from the criteria
        /// </summary>
        /// <returns>A where condition string</returns>
        public string GetWhereCondition() {
            GetCriterion();

            // Go through each criteria and modify if it isnt a mini criteria
            for (int i = 0; i < criterion.Count; i++) {
                if (criterion[i][0] != '(') {
                    criterion[i] = GetMofiedCriteria(criterion[i]);
                }
            }
            return String.Join(conditionOperator, criterion.ToArray()); ;
        }

        /// <summary>
        /// Get the field name from the criteria and condition
        /// </summary>
        /// <param name="criteria">The criteria</param>
        /// <param name="condition">The condition</param>
        /// <returns>The field name</returns>
        private string GetFieldName(string criteria, string condition) {
            int strPos = criteria.IndexOf(condition);

            if (strPos == -1)
                return string.Empty;

            return criteria.Substring(0, strPos);
        }

        /// <summary>
        /// Return the query string based on the table name
        /// </summary>
        /// <param name="tableName">The table name</param>
        /// <returns>The appropiate query model</returns>
        private string GetQueryString(string tableName) {
            if (tableName == DriverInfoTableName)
                return DriverInfoSubQuery;

            if (tableName == QueueInfoTableName)
                return QueueInfoSubQuery;

            return string.Empty;
        }

        /// <summary>
        /// Gets the table name based on the field name
        /// </summary>
        /// <param name="fieldName">The field name</param>
        /// <returns>The appropiate table name</returns>
        private string GetTableName(string fieldName) {
            foreach (KeyValuePair<string, List<string>> tableFieldNames in tables) {
                foreach (string name in tableFieldNames.Value) {
                    if (name == fieldName)
                        return tableFieldNames.Key;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the mini criterion based on the search criteria
        /// </summary>
        private void GetCriterion() {
            // Replace searchCriteria wildCarded asterexe with the % sign
            searchCriteria = searchCriteria.Replace("*", "%");

            // Gets all the number of criterion
            if (searchCriteria.Contains("(|AND|)")) {
                conditionOperator = " AND ";
                criterion = new List<string>(searchCriteria.Split(new string[] { "(|AND|)" }, StringSplitOptions.None));
            }
            else {
                if (searchCriteria.Contains("(|OR|)")) {
                    conditionOperator = " OR ";
                    criterion = new List<string>(searchCriteria.Split(new string[] { "(|OR|)" }, StringSplitOptions.None));
                }
                else {
                    criterion = new List<string>(new string[] { searchCriteria });
                }
            }
            // A criteria ended by its separator leaves an empty last element; drop only that one
            if (criterion[criterion.Count - 1].Length == 0)
                criterion.RemoveAt(criterion.Count - 1);
        }

        /// <summary>
        /// Gets the modifed criteria, this correctely formats the search criteria so it is valid
        /// and contains sub queries where appropiate
        /// </summary>
        /// <param name="criteria">The search criteria</param>
        /// <returns>The modified criteria</returns>
        private string GetMofiedCriteria(string criteria) {
            foreach (string condition in conditions) {
                string fieldName = GetFieldName(criteria, condition);

                if (!string.IsNullOrEmpty(fieldName)) {

                    // Gets the table based on the field name, without the spaces before the condition
                    string tableName = GetTableName(fieldName.Trim());

                    // Query driver and queues
                    if (string.IsNullOrEmpty(tableName)) {
                        // Format the search criteria and make the field name uppercase
                        criteria = criteria.ToUpper().Remove(0, fieldName.Length).Insert(0, string.Format("UPPER({0})", fieldName));
                        break;
                    }
                    else {

                        // Create the sub query based on the table name
                        string queryModel = GetQueryString(tableName);

                        // If it has a = or LIKE condition, then we change NOT IN to IN
                        if (condition == " LIKE" || condition == "=")
                            queryModel = queryModel.Replace("NOT IN", "IN");
                        else {

                            // Else we remove the NOT, as we will format the whole condition as
                            // host_host_info.host_name NOT IN (SELECT host_name ... WHERE ({driver name}))
                            if (condition == "<>")
                                criteria = criteria.Replace(fieldName + condition, fieldName + "=");
                            else {
                                if (condition == " NOT")
                                    criteria = criteria.Replace(fieldName + condition, fieldName + " ");
                            }
                        }

                        // Format the search criteria and make the field name uppercase
                        criteria = criteria.ToUpper().Remove(0, fieldName.Length).Insert(0, string.Format("UPPER({0})", fieldName));

                        // Format the query model
                        return string.Format(queryModel, criteria);
                    }
                }
            }
            return criteria;
        }

    }
}
