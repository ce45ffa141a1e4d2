/*
 * Drives the Click-to-Run client program to switch the update channel and trigger updates, and
 * reads the update scenario state from the registry. The constructor resolves the client folder,
 * so each instance either has a non-blank path or throws before any method can run. Commands run
 * synchronously through one private launcher. Status reads try the 64-bit registry view first and
 * fall back to the 32-bit view.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace LMSOfficeManage
{
    public class ManageUpdateChannel : ManageRegistryKey
    {

        /// <summary>
        /// Holds ClientFolder from the ClickToRun Configuration key. LoadC2RClientPath sets it, and
        /// RunCommand uses it as both the working directory and the executable's folder.
        /// </summary>
        private string C2RClientPath { get; set; }

        /// <summary>
        /// Throws when neither registry view holds a non-blank ClientFolder. ManageMain does not
        /// catch this, so the exception leaves its RunCommand.
        /// </summary>
        public ManageUpdateChannel()
        {
            using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                LoadC2RClientPath(localMachineKey);
            }
            if (string.IsNullOrWhiteSpace(C2RClientPath))
            {
                using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    LoadC2RClientPath(localMachineKey);
                }
            }
            if (string.IsNullOrWhiteSpace(C2RClientPath))
            {
                throw new Exception("The OfficeC2RClient program was not found.");
            }
        }

        /// <summary>
        /// Changes C2RClientPath only when the Configuration key exists, so a 32-bit lookup after a
        /// fruitless 64-bit one can still fill it.
        /// </summary>
        private void LoadC2RClientPath(RegistryKey localMachineKey)
        {

            using (RegistryKey key = localMachineKey.OpenSubKey(@"Software\Microsoft\Office\ClickToRun\Configuration", false))
            {
                if (key != null)
                {
                    C2RClientPath = GetKeyValue(key, "ClientFolder");

                }
            }
        }






        /// <summary>
        /// Starts OfficeC2RClient.exe from the resolved folder and blocks until it exits. The exit
        /// code is not read, so callers report success whenever the process starts and ends without
        /// throwing.
        /// </summary>
        private void RunCommand(string argument)
        {
            Process Proc = new Process();
            Proc.StartInfo.WorkingDirectory = C2RClientPath;
            Proc.StartInfo.FileName = System.IO.Path.Combine(C2RClientPath, "OfficeC2RClient.exe");
            Proc.StartInfo.Arguments = argument;

            Proc.Start();
            Proc.WaitForExit();
            Proc.Close();

        }


        public ManageResult ChangeUpdateChanel(string channel)
        {
            var result = new ManageResult();
            try
            {
                string arg = null;
                // Only four channel names are accepted, and surrounding whitespace is ignored for
                // the match. A blank value defaults to Deferred. A null channel throws from Trim,
                // and the catch turns that into a failed result.
                switch (channel.Trim())
                {
                    case "FirstReleaseCurrent":
                    case "Current":
                    case "FirstReleaseDeferred":
                    case "Deferred":
                        arg = string.Format("/changesetting Channel={0}", channel);
                        break;
                    case "":
                        arg = "/changesetting Channel=Deferred";
                        break;
                    default:
                        // Caught below, so an unknown channel becomes a failed result with the
                        // message "Invalid Channel." and no process is started.
                        throw new Exception("Invalid Channel.");

                }
                RunCommand(arg);
                result.Message = "Successfully completed!";
                result.Successfully = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Successfully = false;
            }
            return result;

        }


        public ManageResult Update(string version)
        {
            var result = new ManageResult();
            try
            {
                if (!string.IsNullOrWhiteSpace(version) && !Regex.IsMatch(version, @"^\d+(\.\d+)*$"))
                {
                    throw new Exception("Invalid Version.");
                }
                string arg = string.Format("/update USER displaylevel=True forceappshutdown=true{0}", string.IsNullOrWhiteSpace(version) ? "" : string.Format(" updatetoversion={0}", version));
                RunCommand(arg);
                result.Message = "Successfully completed!";
                result.Successfully = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Successfully = false;
            }
            return result;
        }

        /// <summary>
        /// Always reports success. Result stays null when neither registry view has update scenario
        /// data; otherwise it holds the serialized OfficeUpdateStatusInfo.
        /// </summary>
        public ManageResult GetUpdateStatus()
        {
            var result = new ManageResult();

            OfficeUpdateStatusInfo officeUpdateStatusInfo = null;

            using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                officeUpdateStatusInfo = GetUpdateInfo(localMachineKey);
            }
            if (officeUpdateStatusInfo == null)
            {
                using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    officeUpdateStatusInfo = GetUpdateInfo(localMachineKey);
                }

            }

            if (officeUpdateStatusInfo != null)
            {
                result.Result = Newtonsoft.Json.JsonConvert.SerializeObject(officeUpdateStatusInfo);
            }
            result.Message = "Successfully completed!";
            result.Successfully = true;
            return result;
        }

        /// <summary>
        /// Returns null when the Scenario\UPDATE key is absent or has neither a Condition subkey
        /// nor any TasksState value. The object is created by whichever part finds data first.
        /// </summary>
        private OfficeUpdateStatusInfo GetUpdateInfo(RegistryKey localMachineKey)
        {
            OfficeUpdateStatusInfo result = null;

            using (RegistryKey key = localMachineKey.OpenSubKey(@"Software\Microsoft\Office\ClickToRun\Scenario\UPDATE", false))
            {
                if (key != null)
                {
                    using (RegistryKey keyConditon = key.OpenSubKey("Condition"))
                    {

                        if (keyConditon != null)
                        {
                            result = new OfficeUpdateStatusInfo();
                            result.UpdateCondition_Applied = GetKeyValue(keyConditon, "UpdateApplied");
                            result.UpdateCondition_Updateapply = GetKeyValue(keyConditon, "updateapply");
                            result.UpdateCondition_Updatedownload = GetKeyValue(keyConditon, "updatedownload");
                        }
                    }

                    using (RegistryKey keySubKey = key.OpenSubKey("TasksState"))
                    {

                        if (keySubKey != null)
                        {

                            // TasksState entries are read as values, not subkeys, and are matched
                            // by name prefix. When several values share a prefix, the last one
                            // enumerated wins.
                            string[] keySubKeyNames = keySubKey.GetValueNames();

                            foreach (var subKeyName in keySubKeyNames)
                            {
                                // Any value at all creates the result, even if no name matches the
                                // four prefixes, so a non-null result can carry only null task
                                // fields.
                                if (result == null)
                                {
                                    result = new OfficeUpdateStatusInfo();
                                }
                                if (subKeyName.StartsWith("UPDATEDETECTION:", StringComparison.OrdinalIgnoreCase))
                                {
                                    result.TaskState_UpdateDetection = GetKeyValue(keySubKey, subKeyName);
                                }
                                if (subKeyName.StartsWith("UPDATEDOWNLOAD:", StringComparison.OrdinalIgnoreCase))
                                {
                                    result.TaskState_UpdateDownload = GetKeyValue(keySubKey, subKeyName);
                                }
                                if (subKeyName.StartsWith("UPDATEAPPLY:", StringComparison.OrdinalIgnoreCase))
                                {
                                    result.TaskState_UpdateApply = GetKeyValue(keySubKey, subKeyName);
                                }
                                if (subKeyName.StartsWith("UPDATEFINALIZE:", StringComparison.OrdinalIgnoreCase))
                                {
                                    result.TaskState_UpdateFinalize = GetKeyValue(keySubKey, subKeyName);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }




    }
}
