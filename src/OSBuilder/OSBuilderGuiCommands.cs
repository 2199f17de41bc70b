namespace torneTec.SystemDesk.Components.OSBuilder
{
    public static class OSBuilderGuiCommands
    {
        public static readonly string GenerateRunnableScheduleGuiCommand = "SimulatorGenerateRunnableScheduleGuiCommand";
        public static readonly string UpdateRunnableScheduleGuiCommand = "SimulatorUpdateRunnableScheduleGuiCommand";
    }
}
