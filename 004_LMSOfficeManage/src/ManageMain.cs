/*
 * Dispatches a command name to one of the manager classes and returns that manager's ManageResult
 * serialized as JSON, so callers always get the same three-field shape. Only ChangeUpdateChannel
 * reads the parameters dictionary, and it runs the update only after the channel change succeeds.
 */
using System;
using System.Collections.Generic;

namespace LMSOfficeManage
{
    public static class ManageMain
    {
        public static string RunCommand(string command, Dictionary<string,string> parameters)
        {
            // Kept for the default branch; each known command replaces it with the manager's own
            // result.
            var result = new ManageResult();
            switch (command)
            {
                case "GetOfficeVersion":
                    var manageOffice = new ManageOffice();
                    result = manageOffice.FindOfficeVersion();
                    break;
                case "ChangeUpdateChannel":
                    var objUpdateChannel = new ManageUpdateChannel();
                    // Indexing throws KeyNotFoundException when Channel is absent, and so does
                    // Version below. Neither that nor the ManageUpdateChannel constructor's
                    // exception is caught here, so they leave RunCommand.
                    result = objUpdateChannel.ChangeUpdateChanel(parameters["Channel"]);
                    if (result.Successfully)
                    {
                        result = objUpdateChannel.Update(parameters["Version"]);
                    }
                    break;

                case "GetOfficeUpdateStatus":
                    var objUpdateChannel2 = new ManageUpdateChannel();
                    result = objUpdateChannel2.GetUpdateStatus();
                    break;
                case "GetJServiceVersion":
                    var manageselravelService = new ManageSelravelService();
                    result = manageselravelService.GetSelravelWinServicePath();
                    break;
                default:
                    result.Message = "Command not found.";
                    result.Successfully = false;
                    break;
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(result);
        }
    }
}
