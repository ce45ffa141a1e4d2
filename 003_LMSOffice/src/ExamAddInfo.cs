/*
 * Holds exam options as public settable properties: two boolean switches and two strings, with no
 * logic.
 */
using Newtonsoft.Json;
using System.Windows;

namespace LMSOffice
{
    public class ExamAddInfo
    {

        public bool bMOSCompetition {get;set;}
        public bool bHideResults {get;set;}
        public string sPathToSaveProgress { get;set;}
        public string sBaseCompetitionFileName { get;set;}
    }
}
