/*
 * Console entry point that reads a command name from the first argument and dispatches to one of
 * three Outlook handlers. Each handler checks for an exact argument count, creates a new
 * RALVONOOfficeOutlook and calls one method on it. Any exception from the command check, argument
 * validation or the handler is caught in Main, printed with the full argument list and logged at
 * error level, so failures are reported instead of escaping Main.
 */
using System;
using log4net;

namespace SelreVia
{
    class Program
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        static void Main(string[] args)
        {
            try
            {
                if (args.Length >= 1)
                {
                    // Command names are matched case-sensitively; an unknown name is handled like
                    // a missing one and ends in the catch below.
                    switch (args[0])
                    {
                        case "OutlookCreateProfile":
                            OutlookCreateprofile(args);
                            break;

                        case "OutlookRestoreProfile":
                            OutlookRestoreProfile(args);
                            break;

                        case "OutlookImportMessages":
                            OutlookImportMessages(args);
                            break;

                        default:
                            throw new Exception("Incorrect command");
                    }
                }
                else
                {
                    throw new Exception("Incorrect command");
                }
            }
            catch (Exception e)
            {
                // Arguments are joined one per line; with no arguments the Parameters part is
                // empty.
                var message = string.Format("Error: {0}{1}Parameters: {2}", e.Message, Environment.NewLine, string.Join(Environment.NewLine, args));
                Console.WriteLine(message);
                if (log.IsErrorEnabled)
                {
                    log.Error(message, e);
                }
            }
        }

        private static void OutlookCreateprofile(string[] args)
        {
            // Expects the command plus three values; args[1] seeds DefaultProfileName.
            if (args.Length == 4)
            {
                RALVONOOfficeOutlook office = new RALVONOOfficeOutlook();

                var DefaultProfileName = args[1];
                // Passed by ref, so the name printed below is whatever CreateProfile left in it,
                // which may differ from args[1].
                office.CreateProfile(ref DefaultProfileName, args[2], args[3]);

                Console.WriteLine(string.Format("Operation completed successfully! DefaultProfileName=[{0}]", DefaultProfileName));
            }
            else
            {
                throw new Exception("Invalid parameters");
            }
        }

        private static void OutlookRestoreProfile(string[] args)
        {
            // Exactly one value must follow the command; too many or too few values throw and are
            // reported by Main.
            if (args.Length == 2)
            {
                RALVONOOfficeOutlook office = new RALVONOOfficeOutlook();
                office.RestoreProfile(args[1]);

                Console.WriteLine("Operation completed successfully!");
            }
            else
            {
                throw new Exception("Invalid parameters");
            }
        }

        private static void OutlookImportMessages(string[] args)
        {
            if (args.Length == 2)
            {
                RALVONOOfficeOutlook office = new RALVONOOfficeOutlook();
                office.OutlookImportMessages(args[1]);

                Console.WriteLine("Operation completed successfully!");
            }
            else
            {
                throw new Exception("Invalid parameters");
            }
        }
    }
}
