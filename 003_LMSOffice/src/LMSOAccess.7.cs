/*
 * Reads object names from the database through DAO and pulls validation values out of exercise
 * parameters. The listing methods filter TableDefs or QueryDefs by name prefix, by whether Connect
 * is set, or by the leading keyword of the SQL, then call Marshal.ReleaseComObject on the result
 * of DB(). The Get* helpers pass a named parameter and a bracketed marker to
 * Getsperparamsnocomment, and several keep only the last item returned. The private validators
 * join query names or results with '=' and compare the text to the expected "Query" parameter,
 * setting bCorrect on a match.
 */
using Microsoft.CSharp;
using Microsoft.Office.Interop.Access;
using Microsoft.Office.Interop.Access.Dao;
using Microsoft.VisualBasic;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace LMSOffice
{
    public partial class LMSOAccess : LMSOOfficeApp {

        /// <summary>
        /// Names of all table defs except those starting with "~", "MSys", "WorkGroup" or "USys".
        /// The count is logged before the list is returned.
        /// </summary>
        public List<string> ListalltablesfromDB()
        {
            List<string> listatablas = DB().TableDefs.OfType<TableDef>().Where(q => !q.Name.StartsWith("~") && !q.Name.StartsWith("MSys") && !q.Name.StartsWith("WorkGroup") && !q.Name.StartsWith("USys")).Select(Select => Select.Name).ToList();
            // Runs after ToList, so the returned list already holds plain strings and no DAO
            // objects.
            Marshal.ReleaseComObject(DB());
            UNILOG.Writelogtest(listatablas.Count.ToString());
            return listatablas;
        }
        /// <summary>
        /// Uses the same prefix filter but keeps only table defs with a non-empty Connect string,
        /// which marks linked tables in DAO.
        /// </summary>
        public List<string> ListallResulttablesfromDB()
        {
            List<string> result = DB().TableDefs.OfType<TableDef>()
          .Where(td => !string.IsNullOrEmpty(td.Connect) && !td.Name.StartsWith("~") && !td.Name.StartsWith("MSys") && !td.Name.StartsWith("WorkGroup") && !td.Name.StartsWith("USys"))
          .Select(select => select.Name).ToList();
            Marshal.ReleaseComObject(DB());
            return result;
        }
        /// <summary>
        /// The complement of ListallResulttablesfromDB: table defs whose Connect is null or empty,
        /// meaning local tables.
        /// </summary>
        public List<string> ListallLocalTablesfromDB()
        {
            var allFilteredTableDefNames = DB().TableDefs.OfType<TableDef>()
           .Where(td => string.IsNullOrEmpty(td.Connect) && !td.Name.StartsWith("~") && !td.Name.StartsWith("MSys") && !td.Name.StartsWith("WorkGroup") && !td.Name.StartsWith("USys"))
           .Select(select => select.Name).ToList();
            Marshal.ReleaseComObject(DB());
            return allFilteredTableDefNames;
        }
        /// <summary>
        /// A query name is dropped if it starts with "~" or contains "MSys" anywhere, not only at
        /// the start.
        /// </summary>
        public List<string> Listallqueries()
        {

            List<string> listaqueries = DB().QueryDefs.OfType<QueryDef>().Where(q => !q.Name.StartsWith(@"~") && !q.Name.ToString().Contains("MSys")).Select(Select => Select.Name).ToList();
            Marshal.ReleaseComObject(DB());
            return listaqueries;
        }

        /// <summary>
        /// Returns uppercased SQL text rather than names. A query is kept when its SQL contains
        /// "INTO" in any case and, once trimmed, starts with UPDATE, DELETE, ALTER, DROP or INSERT.
        /// So "INSERT INTO T ..." is kept and "SELECT * INTO T ..." is not.
        /// </summary>
        public List<string> GetDataBaseEmptyQueries() 
        {
            List<string> listaqueries = DB().QueryDefs.OfType<QueryDef>()
                .Where(quer => quer.SQL.ToString().ToUpper().Contains("INTO".ToUpper()))
                .Select(quer => quer.SQL.ToString().ToUpper())
                .Where(Query => Query.Trim().StartsWith("UPDATE".ToUpper()) || Query.Trim().StartsWith("DELETE".ToUpper()) || Query.Trim().StartsWith("ALTER".ToUpper()) || Query.Trim().StartsWith("DROP".ToUpper()) || Query.Trim().StartsWith("INSERT".ToUpper())).ToList();
            Marshal.ReleaseComObject(DB());
            return listaqueries;
        }

        /// <summary>
        /// Query names come from Listallqueries, so its exclusions apply here. The "INTO" test runs
        /// before uppercasing, so it is case-sensitive. For a DELETE with no FROM, IndexOf returns
        /// -1, so index 0 is read and the result is "DELETE".
        /// </summary>
        public List<string> GetDataBaseEmptyQueriesName()
        {
            // Keeps only queries whose SQL lacks "INTO", then takes the action target: the word
            // after the first "FROM" of a DELETE, the third of DROP/ALTER TABLE, else the second.
            // Example: "DELETE * FROM ORDERS WHERE ..." gives "ORDERS", "UPDATE STOCK SET ..."
            // gives "STOCK". Words are split on any whitespace, so a query of one word throws
            // when index 1 is read.
            List<string> listaqueries = Listallqueries().Where(quer => !DB().QueryDefs[quer].SQL.ToString().Contains("INTO")).Select(quer => DB().QueryDefs[quer].SQL.ToString().ToUpper())
                .Where(Query => Query.Trim().StartsWith("UPDATE".ToUpper()) || Query.Trim().StartsWith("DELETE".ToUpper()) || Query.Trim().StartsWith("ALTER".ToUpper()) || Query.Trim().StartsWith("DROP".ToUpper()) || Query.Trim().StartsWith("INSERT".ToUpper()))
                .Select(Query => Query.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Select(w => w[0] == "DELETE" ? w[Array.IndexOf(w, "FROM") + 1] : w[1] == "TABLE" ? w[2] : w[1]).ToList();
            Marshal.ReleaseComObject(DB());
            return listaqueries;
        }

        /// <summary>
        /// Returns the last string yielded for the "Query" parameter with marker "[LMSV83oo]", or
        /// "" when nothing is yielded.
        /// </summary>
        public string GetParameter(LMSOValidation parametro)
        {

            var Inform = Getsperparamsnocomment(parametro.Parameters["Query"], "[LMSV83oo]");
            var structure = "";

          


            if (Inform.ToArray().Length > 0)
            {
                foreach (var prp in Inform)
                {
                    structure = prp;
                }
            }
            return structure;

        }


        /// <summary>
        /// Returns the "Macro" items unchanged, without keeping only the last one.
        /// </summary>
        public List<string> GetMacrosQuoted(LMSOValidation validation)
        {

            var ItemsCollection = Getsperparamsnocomment(validation.Parameters["Macro"], @"[LMSQM83oo]");
           

            return ItemsCollection;
        }
        /// <summary>
        /// The extracted items go through JSONRUNNINGLOG.Item. Only the final result is wrapped in
        /// a one-element list, and with no result that element is "". The next three methods follow
        /// the same pattern with other markers.
        /// </summary>
        public List<string> GetInformesInLayout(LMSOValidation validation)
        {

            var results = JSONRUNNINGLOG.Item(Getsperparamsnocomment(validation.Parameters["Report name"], @"[LMSRInforme83oo]"));
            var SSTRRes = "";
            foreach (var Obje in results)
            {
                SSTRRes = Obje;
            }

            return new List<string>() { SSTRRes };
        }

        /// <summary>
        /// The same last-result pattern, using marker "[LMSRFBindR83oo]".
        /// </summary>
        public List<string> GetReportsBinded(LMSOValidation validation)
        {

            var Tresults = JSONRUNNINGLOG.Item(Getsperparamsnocomment(validation.Parameters["Report name"], @"[LMSRFBindR83oo]"));
            var SSTRTRes = "";
            foreach (var Obje in Tresults)
            {
                SSTRTRes = Obje;
            }

            return new List<string>() { SSTRTRes };
        }

        /// <summary>
        /// The same last-result pattern, using marker "[LMSUISRinF83oo]".
        /// </summary>
        public List<string> GetReportIsSource(LMSOValidation validation)
        {

            var Tresults = JSONRUNNINGLOG.Item(Getsperparamsnocomment(validation.Parameters["Report name"], @"[LMSUISRinF83oo]"));
            var SSTRTRes = "";
            foreach (var Obje in Tresults)
            {
                SSTRTRes = Obje;
            }

            return new List<string>() { SSTRTRes };
        }

        /// <summary>
        /// The same last-result pattern, using marker "[LMSORDEREDDD83oo]".
        /// </summary>
        public List<string> GetReportsORDERED(LMSOValidation validation)
        {

            var Tresults = JSONRUNNINGLOG.Item(Getsperparamsnocomment(validation.Parameters["Report name"], @"[LMSORDEREDDD83oo]"));
            var SSTRTRes = "";
            foreach (var Obje in Tresults)
            {
                SSTRTRes = Obje;
            }

            return new List<string>() { SSTRTRes };
        }

        /// <summary>
        /// Takes element 0 of ListenterNAMETEXT, which throws if that result is empty.
        /// </summary>
        public string GetReportsCREATEDBYCODE(LMSOExerciseParser V)
        {
            return ListenterNAMETEXT(V)[0];
        }

        /// <summary>
        /// Splits the last "Path" item on backslash. For example, "C:\Data\db.accdb" gives ["C:",
        /// "Data", "db.accdb"].
        /// </summary>
        public List<string> GetActualPath(LMSOValidation validation)
        {

            var ItemsCollection = Getsperparamsnocomment(validation.Parameters["Path"], @"[LMSVP83oo]");
            string[] StrArr = new string[0];//It will get every part of the splitted path
            char[] ch = new char[1]; //It will convert "\" char to char Array format
            ch[0] = Microsoft.VisualBasic.Strings.ChrW(92);
            // Only the last path is kept; with no paths the list is empty.
            foreach (var path in ItemsCollection)
            {

                StrArr = path.Split(ch);
            }

            return StrArr.ToList();
        }
        /// <summary>
        /// Returns the "Method" items exactly as extracted.
        /// </summary>
        public List<string> GetprocDefsNocomment(LMSOValidation validation)
        {

            var ItemsCollection = Getsperparamsnocomment(validation.Parameters["Method"], @"[LMSM83oo]");
           

            return ItemsCollection;
        }
        #region FunctionCalled
        /// <summary>
        /// Every query adds '=' followed by the HTML result of its parent query. Results "A" then
        /// "B" build "=A=B", which must equal V.Parameters["Query"] exactly, so the order of QueryS
        /// matters.
        /// </summary>
        private bool ValidateQuery_Search(LMSOQuestions V, List<string> QueryS)
        {
            var CCLINK = "";
            foreach(var Qname in QueryS)
            {
                 CCLINK = CCLINK+ '\u003d' + this.GetQueryResultforHTML(this.GetqueryParentName(Qname), V);
                
            }
            // Logs the built string whether or not it matches.
            UNILOG.Writelog(CCLINK);
            if (CCLINK==V.Parameters["Query"])
            {
                V.bCorrect = true;
                return true;
            }
            else 
            return false;
        }
        /// <summary>
        /// Works like ValidateQuery_Search but compares only parent names, without running any
        /// query. Names X and Y must match "=X=Y".
        /// </summary>
        private bool ValidateParametersQuery_Search(LMSOQuestions V, List<string> QueryS)
        {
            var CCLINK = "";
            foreach (var Qname in QueryS)
            {
                CCLINK += '\u003d' + this.GetqueryParentName(Qname);

            }
            if (CCLINK == V.Parameters["Query"])
            {
                V.bCorrect = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Always shows a warning and returns false. The text joins the query result for "Name",
        /// "===", the "Value" parameter, the app name, a message that the parameter is not
        /// supported, and the "Type" parameter.
        /// </summary>
        private bool ValidateParameterQuery(LMSOQuestions V)
        {

            TaskDialog dialog = new TaskDialog(GetNameApp() + " Validator");
            dialog.TitleAutoPrefix = false;
            dialog.MainIcon = VistaTaskDialogIcon.Warning;
            dialog.WindowTitle = "Warning";
            dialog.MainInstruction = "`" + this.GetQueryResultforHTML(V.Parameters["Name"], V) + "\u003d\u003d\u003d" + V.Parameters["Value"] + "`" + GetNameApp() + " no soporta ese Parametro. " + V.Parameters["Type"];
            dialog.Show();
            return false;

        }


        #endregion
    }
}
