using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Access;
using Dao = Microsoft.Office.Interop.Access.Dao;

using LMSOEnums;

namespace LMSOffice
{
    public partial class LMSOAccess : LMSOOfficeApp
    {
        /// <summary>
        /// Runs the ACC* checks of LMSOAccess.Checks for the validations they check. Like
        /// LMSOAccess_Validate2, each check sets v.bCorrect only on success and never clears it.
        /// Forms and reports are looked up among the open ones, queries, tables and relations in
        /// the current database.
        /// </summary>
        private void LMSOAccess_Validate1(LMSOQuestions Question, LMSOValidation v)
        {
            try
            {
                switch (v.AccessValidation)
                {
                    case LMSOAccessVal.NavigationForms_resizeNavigationControl:
                        foreach (Form form in access.Forms)
                        {
                            ACCCheckIfEqualsForm(v, form);
                        }
                        break;

                    case LMSOAccessVal.AddingCalculationstoReports_AnywhereTotals:
                        foreach (Report ReportActiv in access.Reports)
                        {
                            ACCCheckReportTotals(v, ReportActiv);
                        }
                        break;

                    case LMSOAccessVal.WorkingwithPage_SizeReport:
                        foreach (Report ReportOp in access.Reports)
                        {
                            ACCCheckReportWidth(v, ReportOp);
                        }
                        break;

                    case LMSOAccessVal.WorkingwithPage_MarginSettings:
                    case LMSOAccessVal.SortingPrintedOutput_MarginReport:
                    case LMSOAccessVal.Off16_Creative_MarginReport:
                        foreach (Report ReportActiv in access.Reports)
                        {
                            ACCCheckReportMargins(v, ReportActiv);
                        }
                        break;

                    case LMSOAccessVal.ImportingTablesfromOtherDatabases_ImportTable:
                        // A table whose name holds the expected text has been imported.
                        if (access.CurrentDb().TableDefs.Cast<Dao.TableDef>().Select(table => table.Name).Any(x => ContainsAuxText(v, x)))
                            v.bCorrect = true;
                        break;

                    case LMSOAccessVal.CreatingRelationshipsinaDatabase_CreateRelationships:
                    case LMSOAccessVal.Off16_CreateRelationship:
                        if (access.CurrentDb().Relations.Cast<Dao.Relation>().Any(rela => IsExpectedRelation(v, rela)))
                            v.bCorrect = true;
                        break;

                    case LMSOAccessVal.Create_AddDatainTables:
                    case LMSOAccessVal.Off16_Creative_AddRecordSample:
                        ACCCheckTableHasRecords(v, v.Parameters["TableName"]);
                        break;

                    case LMSOAccessVal.CreatingParameterQueries_CreateP:
                    case LMSOAccessVal.Create_QUeryParm:
                    case LMSOAccessVal.Off16_Creative_ParameterQuery:
                        // Either a prompt in the WHERE filter or a declared parameter makes a
                        // parameter query.
                        foreach (Dao.QueryDef quer in access.CurrentDb().QueryDefs)
                        {
                            ACCCheckWhereParameter(v, quer);
                            ACCCheckQueryParameters(v, quer);
                        }
                        break;

                    case LMSOAccessVal.Off16_Creative_AddFilteringCriteria:
                        foreach (Dao.QueryDef quer in access.CurrentDb().QueryDefs)
                        {
                            ACCCheckWhereCriteria(v, quer.SQL);
                        }
                        break;

                    case LMSOAccessVal.Off16_Creative_CriteriaUseComparationOperators:
                        foreach (Dao.QueryDef quer in access.CurrentDb().QueryDefs)
                        {
                            ACCCheckWhereComparison(v, quer.SQL);
                        }
                        break;

                    case LMSOAccessVal.Off16_Creative_CriteriaLogicalOperators:
                        foreach (Dao.QueryDef quer in access.CurrentDb().QueryDefs)
                        {
                            ACCCheckWhereLogicalOperators(v, quer);
                        }
                        break;
                }
            }
            catch (COMException ex)
            {
                // The same COM error codes as in LMSOAccess_Validate2 are ignored silently.
                if (ex.ErrorCode != -2147418111 && ex.ErrorCode != -2146823683 && ex.ErrorCode != -2146825023 && ex.ErrorCode != -2146825240 &&
                    ex.ErrorCode != -2146825821 && ex.ErrorCode != -2146825826 && ex.ErrorCode != -2146825827 &&
                    ex.ErrorCode != -2146825018)
                {
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSOAccess_Validate1, COMException error: {0}", ex.Message));
                }
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSOAccess_Validate1, Error: {0}", ex.Message));
            }
        }
    }
}
