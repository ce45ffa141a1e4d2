/*
 * Raw registry strings for the Click-to-Run update scenario: the three Condition values and the
 * last value seen for each of four TasksState prefixes. Unset fields stay null.
 */
namespace LMSOfficeManage
{
    public class OfficeUpdateStatusInfo
    {
        public string UpdateCondition_Applied { get; set; }
        public string UpdateCondition_Updateapply { get; set; }
        public string UpdateCondition_Updatedownload { get; set; }


        public string TaskState_UpdateDetection { get; set; }
        public string TaskState_UpdateDownload { get; set; }
        public string TaskState_UpdateApply { get; set; }
        public string TaskState_UpdateFinalize { get; set; }

    }
}
