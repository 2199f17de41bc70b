/*
 * Drives OSBuilderService through the IOSBuilder interface and through OSBuilderGuiCommands.Run.
 * Each test builds an ECU configuration with an RTE module whose runnables are given as component,
 * event reference and optional period. It runs generation, update or the Vet initialisation, then
 * flattens the resulting OS module into one string of tasks, priorities, alarm cycles and runnable
 * positions. Failure cases check both the false or null result and that the modules were left
 * unchanged.
 */
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.OSBuilder.Os.torneTec_3_2_1;
using torneTec.SystemDesk.Components.OSBuilder.Rte.AUTOSAR_3_1_2;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using Xunit;
using AutosarOs = torneTec.SystemDesk.Components.OSBuilder.Os.AUTOSAR_3_0_2.IOs;

namespace torneTec.SystemDesk.Components.OSBuilder.Tests
{
    public class OSBuilderTests
    {
        private readonly IOSBuilder osBuilder = new OSBuilderService();

        /// <summary>
        /// An ECU configuration with an RTE module that maps the given runnables; a null period is a non-timing event.
        /// </summary>
        private static EcuConfiguration Ecu(params (string Component, string EventRef, double? Period)[] runnables)
        {
            EcuConfiguration ecu = new EcuConfiguration();
            ecu.Modules.Add(ModuleFactory.CreateModule<IRte>("Rte"));
            foreach ((string component, string eventRef, double? period) in runnables)
            {
                AddRunnable(ecu, component, eventRef, period);
            }
            return ecu;
        }

        private static void AddRunnable(EcuConfiguration ecu, string component, string eventRef, double? period)
        {
            IRte rte = ecu.Modules.OfType<IRte>().Single();
            // Reuses the instance of an already named component, so the order of
            // SwComponentInstance follows first mention; that order decides which runnable comes
            // first when periods are equal, because the sort by period is stable.
            ISwComponentInstance instance = rte.SwComponentInstance.FirstOrDefault(i => i.ShortName == component) ?? rte.SwComponentInstance.Add(component);
            // The mapping's short name equals its event reference, so Mapping and Schedule can
            // find runnables by event reference alone; a runnable without a period still gets an
            // RTEEventRef but stays outside TimingRunnables.
            instance.RunnableEntityMapping.Add(eventRef).RTEEventRef = eventRef;
            if (period != null)
            {
                ecu.TimingEventPeriods[eventRef] = period.Value;
            }
        }

        private static IRunnableEntityMapping Mapping(EcuConfiguration ecu, string eventRef)
        {
            return ecu.Modules.OfType<IRte>().Single().SwComponentInstance.SelectMany(i => i.RunnableEntityMapping).Single(m => m.RTEEventRef == eventRef);
        }

        /// <summary>
        /// Each task of the torneTec_Sim OS module: name, priority, cycle of its alarm and its runnables with their positions.
        /// </summary>
        private static string Schedule(EcuConfiguration ecu)
        {
            IOs os = ecu.Modules.OfType<IOs>().Single();
            IRunnableEntityMapping[] mappings = ecu.Modules.OfType<IRte>().Single().SwComponentInstance.SelectMany(i => i.RunnableEntityMapping).ToArray();
            // Tasks are listed in creation order; Single throws unless each task has exactly one
            // activating alarm with one autostart.
            return string.Join("; ", os.OsTask.Select(task =>
                task.ShortName + " p" + task.OsTaskPriority
                + " c" + os.OsAlarm.Single(a => a.OsAlarmAction.OsAlarmActivateTask.Single().OsAlarmActivateTaskRef == task.ShortName).OsAlarmAutostart.Single().OsAlarmCycleTime
                + ":" + string.Concat(mappings.Where(m => m.MappedToTaskRef == task.ShortName).OrderBy(m => m.PositionInTask).Select(m => " " + m.RTEEventRef + "@" + m.PositionInTask))));
        }

        [Fact]
        public void GenerateMixesRunnablesIntoTasksOfPowerOfTwoCycles()
        {
            // Sorted by period this gives Ev1, Ev1b (1000 ticks), Ev3 (3000) and Ev4 (4000). Ev3
            // gets its own task because 3000/1000 is not a power of two, while Ev4 joins
            // Task_1000us because 4000/1000 = 4 is one.
            EcuConfiguration ecu = Ecu(("A", "Ev4", 0.004), ("A", "Ev1", 0.001), ("B", "Ev3", 0.003), ("B", "Ev1b", 0.001), ("B", "EvData", null));

            Assert.True(OSBuilderGuiCommands.Run(OSBuilderGuiCommands.GenerateRunnableScheduleGuiCommand, osBuilder, ecu));

            // With two tasks, the shorter cycle ranks first and gets priority 2.
            Assert.Equal("Task_1000us p2 c1000: Ev1@0 Ev1b@1 Ev4@2; Task_3000us p1 c3000: Ev3@0", Schedule(ecu));
            IOs os = ecu.Modules.OfType<IOs>().Single();
            Assert.Equal("Os", os.ShortName);
            Assert.Equal("OSDEFAULTAPPMODE", os.OsAppMode.Single().ShortName);
            IOsCounter counter = os.OsCounter.Single();
            Assert.Equal(("SystemTimer", 0.000001, 1L, 1L, (long)int.MaxValue),
                (counter.ShortName, counter.OsSecondsPerTick.Value, counter.OsCounterTicksPerBase, counter.OsCounterMinCycle, counter.OsCounterMaxAllowedValue));
            IOsAlarm alarm = os.OsAlarm.First();
            IOsAlarmAutostart autostart = alarm.OsAlarmAutostart.Single();
            Assert.Equal(("Alarm_Task_1000us", "SystemTimer", EnumOsAlarmAction.OsAlarmActivateTask, EnumOsAlarmAutostartType.RELATIVE, 1000L, "OSDEFAULTAPPMODE"),
                (alarm.ShortName, alarm.OsAlarmCounterRef, alarm.OsAlarmAction.ChoiceOsAlarmAction, autostart.OsAlarmAutostartType, autostart.OsAlarmAlarmTime, autostart.OsAlarmAppModeRef.Single()));
            IOsTask task = os.OsTask.First();
            Assert.Equal((1L, EnumOsTaskSchedule.FULL), (task.OsTaskActivation, task.OsTaskSchedule));
            // A runnable of a non-timing event is left untouched, so its nullable position stays
            // null.
            Assert.Null(Mapping(ecu, "EvData").MappedToTaskRef);
            Assert.Null(Mapping(ecu, "EvData").PositionInTask);

#pragma warning disable CS0618
            // Generating again finds and reuses the same OS module and clears its tasks, alarms
            // and counter before rebuilding them; the app mode is only added when it is missing,
            // so it is not duplicated.
            Assert.True(osBuilder.GenerateRunnableSchedule(ecu));
#pragma warning restore CS0618

            Assert.Same(os, ecu.Modules.OfType<IOs>().Single());
            Assert.Equal("Task_1000us p2 c1000: Ev1@0 Ev1b@1 Ev4@2; Task_3000us p1 c3000: Ev3@0", Schedule(ecu));
            Assert.Single(os.OsAppMode);
        }

        [Fact]
        public void GenerateFailsWithoutRteModuleOrTimingRunnable()
        {
            EcuConfiguration noRte = new EcuConfiguration();
            Assert.False(OSBuilderGuiCommands.Run(OSBuilderGuiCommands.GenerateRunnableScheduleGuiCommand, osBuilder, noRte));
            // TimingRunnables returns null before any OS module is created, so the configuration
            // stays empty.
            Assert.Empty(noRte.Modules);

            EcuConfiguration noTimingRunnable = Ecu(("B", "EvData", null));
            Assert.False(osBuilder.GenerateRunnableSchedule(noTimingRunnable, false));
            Assert.Empty(noTimingRunnable.Modules.OfType<IOs>());
        }

        [Fact]
        public void UpdateKeepsTheGeneratedTasksAndMapsTheRunnablesAnew()
        {
            EcuConfiguration ecu = Ecu(("A", "Ev1", 0.001), ("B", "Ev3", 0.003));
            Assert.True(osBuilder.GenerateRunnableSchedule(ecu, false));
            AddRunnable(ecu, "C", "Ev8", 0.008);
            AddRunnable(ecu, "C", "Ev5", 0.005);
            // Update keeps Task_1000us and Task_3000us and restarts every position at 0. Ev5 (5000
            // ticks) fits neither task and creates Task_5000us, Ev8 joins Task_1000us (8000/1000 =
            // 8), and Ev3 now at 10000 joins Task_5000us (10000/5000 = 2).
            ecu.TimingEventPeriods["Ev3"] = 0.010;

            Assert.True(OSBuilderGuiCommands.Run(OSBuilderGuiCommands.UpdateRunnableScheduleGuiCommand, osBuilder, ecu));

            // Task_3000us keeps its alarm but no runnable; priorities 3, 2, 1 follow cycles 1000,
            // 3000, 5000.
            Assert.Equal("Task_1000us p3 c1000: Ev1@0 Ev8@1; Task_3000us p2 c3000:; Task_5000us p1 c5000: Ev5@0 Ev3@1", Schedule(ecu));
        }

        [Fact]
        public void UpdateFailsWhenNothingWasGenerated()
        {
            EcuConfiguration ecu = Ecu(("A", "Ev1", 0.001));
            Assert.False(osBuilder.UpdateRunnableSchedule(ecu, false));
            Assert.Empty(ecu.Modules.OfType<IOs>());

            ecu.Modules.Add(ModuleFactory.CreateModule<IOs>("Os"));
            // An OS module without a counter or tasks counts as not generated, so nothing is
            // mapped.
            Assert.False(osBuilder.UpdateRunnableSchedule(ecu, false));
            Assert.Empty(ecu.Modules.OfType<IOs>().Single().OsTask);
            Assert.Null(Mapping(ecu, "Ev1").MappedToTaskRef);
        }

        [Fact]
        public void VetInitialisationReplacesTheEarlierOsModule()
        {
            EcuConfiguration ecu = Ecu(("A", "Ev1", 0.001));
            IModule rte = ecu.Modules.Single();
            AutosarOs autosarOs = ModuleFactory.CreateModule<AutosarOs>("AutosarOs");
            ecu.Modules.Add(ModuleFactory.CreateModule<IOs>("Earlier"));
            ecu.Modules.Add(autosarOs);
            IOs vetOs = ModuleFactory.CreateModule<IOs>("OsVet");

            // The module passed in is returned and becomes the only torneTec_3_2_1 OS module. The
            // AUTOSAR OS module is expected to stay, since RemoveAll drops only modules that are
            // the torneTec IOs.
            Assert.Same(vetOs, osBuilder.InitializeOsConfigurationForVet(vetOs, ecu, PluginMessageMode.Silent));

            // The remaining modules keep their order, and vetOs is appended at the end.
            Assert.Equal(new IModule[] { rte, autosarOs, vetOs }, ecu.Modules);
            Assert.Equal("Task_1000us p1 c1000: Ev1@0", Schedule(ecu));
        }
    }
}
