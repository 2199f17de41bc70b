/*
 * Dispatches a GUI command name to the matching schedule operation on the given IOSBuilder,
 * passing true as the interactive flag, and returns that operation's success result; any other
 * name is rejected with an exception.
 */
using System;
using torneTec.SystemDesk.Entities.EcuConfigurations;

namespace torneTec.SystemDesk.Components.OSBuilder
{
    public static class OSBuilderGuiCommands
    {
        public static readonly string GenerateRunnableScheduleGuiCommand = "SimulatorGenerateRunnableScheduleGuiCommand";
        public static readonly string UpdateRunnableScheduleGuiCommand = "SimulatorUpdateRunnableScheduleGuiCommand";

        /// <summary>
        /// Runs the GUI command of the given name on the ECU configuration and returns its result.
        /// </summary>
        public static bool Run(string commandName, IOSBuilder osBuilder, EcuConfiguration ecuConfiguration)
        {
            // String == compares by value, ordinal and case-sensitive; a null name matches neither
            // field and ends in the exception below.
            if (commandName == GenerateRunnableScheduleGuiCommand)
            {
                return osBuilder.GenerateRunnableSchedule(ecuConfiguration, true);
            }
            if (commandName == UpdateRunnableScheduleGuiCommand)
            {
                return osBuilder.UpdateRunnableSchedule(ecuConfiguration, true);
            }
            throw new ArgumentException("Unknown GUI command: " + commandName, nameof(commandName));
        }
    }
}
