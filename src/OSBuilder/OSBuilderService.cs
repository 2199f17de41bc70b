using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.OSBuilder.Os.torneTec_3_2_1;
using torneTec.SystemDesk.Components.OSBuilder.Rte.AUTOSAR_3_1_2;
using torneTec.SystemDesk.Entities.EcuConfigurations;

namespace torneTec.SystemDesk.Components.OSBuilder
{
    /// <summary>
    /// The OS Builder: maps the timing runnables of the RTE configuration to the tasks of the torneTec_Sim OS configuration.
    /// </summary>
    public class OSBuilderService : IOSBuilder
    {
        private const string DefaultAppMode = "OSDEFAULTAPPMODE";
        private const string SystemTimer = "SystemTimer";
        private const double SecondsPerTick = 0.000001;

        /// <summary>
        /// Generates the runnable schedule interactively.
        /// </summary>
        public bool GenerateRunnableSchedule(EcuConfiguration ecuConfiguration)
        {
            return GenerateRunnableSchedule(ecuConfiguration, true);
        }

        /// <summary>
        /// Generates the runnable schedule from scratch in the ECU configuration's torneTec_Sim OS module.
        /// </summary>
        public bool GenerateRunnableSchedule(EcuConfiguration ecuConfiguration, bool runsInteractive)
        {
            return InitializeOsConfigurationForVet(FindOs(ecuConfiguration), ecuConfiguration, MessageMode(runsInteractive)) != null;
        }

        /// <summary>
        /// Maps the timing runnables anew to the tasks of the generated runnable schedule, keeping its tasks and alarms.
        /// </summary>
        public bool UpdateRunnableSchedule(EcuConfiguration ecuConfiguration, bool runsInteractive)
        {
            PluginMessageMode messageMode = MessageMode(runsInteractive);
            List<IRunnableEntityMapping> runnables = TimingRunnables(ecuConfiguration, messageMode);
            if (runnables == null)
            {
                return false;
            }
            IOs os = FindOs(ecuConfiguration);
            if (os == null || !os.OsCounter.Any() || !os.OsTask.Any())
            {
                PluginMessages.Report("OS Builder: the runnable schedule must be generated first.", messageMode);
                return false;
            }
            MapRunnables(os, runnables, ecuConfiguration);
            return true;
        }

        /// <summary>
        /// Makes osConfig (a new OS module when it is null) the ECU configuration's torneTec_Sim OS module, initialises
        /// it and maps the timing runnables to its tasks. Returns null, and changes nothing, when there is no timing runnable.
        /// </summary>
        public IModule InitializeOsConfigurationForVet(IOs osConfig, EcuConfiguration ecuConfig, PluginMessageMode messageMode)
        {
            List<IRunnableEntityMapping> runnables = TimingRunnables(ecuConfig, messageMode);
            if (runnables == null)
            {
                return null;
            }
            if (osConfig == null)
            {
                osConfig = ModuleFactory.CreateModule<IOs>("Os");
            }
            ecuConfig.Modules.RemoveAll(module => module is IOs && module != osConfig);
            if (!ecuConfig.Modules.Contains(osConfig))
            {
                ecuConfig.Modules.Add(osConfig);
            }

            osConfig.OsTask.Clear();
            osConfig.OsAlarm.Clear();
            osConfig.OsCounter.Clear();
            if (!osConfig.OsAppMode.Any(appMode => appMode.ShortName == DefaultAppMode))
            {
                osConfig.OsAppMode.Add(DefaultAppMode);
            }
            IOsCounter counter = osConfig.OsCounter.Add(SystemTimer);
            counter.OsSecondsPerTick = SecondsPerTick;
            counter.OsCounterTicksPerBase = 1;
            counter.OsCounterMinCycle = 1;
            counter.OsCounterMaxAllowedValue = int.MaxValue;

            MapRunnables(osConfig, runnables, ecuConfig);
            return osConfig;
        }

        private static PluginMessageMode MessageMode(bool runsInteractive)
        {
            return runsInteractive ? PluginMessageMode.Interactive : PluginMessageMode.Silent;
        }

        private static IOs FindOs(EcuConfiguration ecuConfiguration)
        {
            return ecuConfiguration.Modules.OfType<IOs>().FirstOrDefault();
        }

        /// <summary>
        /// The runnable mappings of timing events in order of period, or null, with a message, when there are none.
        /// </summary>
        private static List<IRunnableEntityMapping> TimingRunnables(EcuConfiguration ecuConfiguration, PluginMessageMode messageMode)
        {
            IRte rte = ecuConfiguration.Modules.OfType<IRte>().FirstOrDefault();
            if (rte == null)
            {
                PluginMessages.Report("OS Builder: the ECU configuration has no RTE module.", messageMode);
                return null;
            }
            List<IRunnableEntityMapping> runnables = rte.SwComponentInstance
                .SelectMany(instance => instance.RunnableEntityMapping)
                .Where(mapping => mapping.RTEEventRef != null && ecuConfiguration.TimingEventPeriods.ContainsKey(mapping.RTEEventRef))
                .OrderBy(mapping => ecuConfiguration.TimingEventPeriods[mapping.RTEEventRef])
                .ToList();
            if (runnables.Count == 0)
            {
                PluginMessages.Report("OS Builder: the RTE module maps no runnable of a timing event.", messageMode);
                return null;
            }
            return runnables;
        }

        /// <summary>
        /// Maps each runnable to the task whose cycle times a power of two is its period, making a task where none fits,
        /// numbers the runnables of each task and gives the tasks rate-monotonic priorities.
        /// </summary>
        private static void MapRunnables(IOs os, List<IRunnableEntityMapping> runnables, EcuConfiguration ecuConfiguration)
        {
            IOsCounter counter = os.OsCounter.First();
            List<IOsTask> tasks = os.OsTask.ToList();
            List<long> cycles = tasks.Select(task => Cycle(os, task)).ToList();
            List<long> positions = tasks.Select(task => 0L).ToList();
            foreach (IRunnableEntityMapping runnable in runnables)
            {
                double period = ecuConfiguration.TimingEventPeriods[runnable.RTEEventRef];
                long ticks = (long)Math.Round(period / counter.OsSecondsPerTick.Value);
                int index = cycles.FindIndex(cycle => cycle > 0 && ticks % cycle == 0 && BitOperations.IsPow2(ticks / cycle));
                if (index < 0)
                {
                    tasks.Add(AddTask(os, counter, "Task_" + (long)Math.Round(period * 1000000) + "us", ticks));
                    cycles.Add(ticks);
                    positions.Add(0);
                    index = tasks.Count - 1;
                }
                runnable.MappedToTaskRef = tasks[index].ShortName;
                runnable.PositionInTask = positions[index]++;
            }
            List<int> byCycle = Enumerable.Range(0, tasks.Count).OrderBy(index => cycles[index]).ToList();
            for (int rank = 0; rank < byCycle.Count; rank++)
            {
                tasks[byCycle[rank]].OsTaskPriority = tasks.Count - rank;
            }
        }

        /// <summary>
        /// The cycle in ticks of the alarm that activates the task, or 0 when no alarm does.
        /// </summary>
        private static long Cycle(IOs os, IOsTask task)
        {
            return os.OsAlarm
                .Where(alarm => alarm.OsAlarmAction.OsAlarmActivateTask.Any(activate => activate.OsAlarmActivateTaskRef == task.ShortName))
                .SelectMany(alarm => alarm.OsAlarmAutostart)
                .Select(autostart => autostart.OsAlarmCycleTime)
                .FirstOrDefault();
        }

        private static IOsTask AddTask(IOs os, IOsCounter counter, string name, long ticks)
        {
            IOsTask task = os.OsTask.Add(name);
            task.OsTaskActivation = 1;
            task.OsTaskSchedule = EnumOsTaskSchedule.FULL;

            IOsAlarm alarm = os.OsAlarm.Add("Alarm_" + name);
            alarm.OsAlarmCounterRef = counter.ShortName;
            alarm.OsAlarmAction.ChoiceOsAlarmAction = EnumOsAlarmAction.OsAlarmActivateTask;
            alarm.OsAlarmAction.OsAlarmActivateTask.Add("OsAlarmActivateTask").OsAlarmActivateTaskRef = name;
            IOsAlarmAutostart autostart = alarm.OsAlarmAutostart.Add("OsAlarmAutostart");
            autostart.OsAlarmAutostartType = EnumOsAlarmAutostartType.RELATIVE;
            autostart.OsAlarmAlarmTime = ticks;
            autostart.OsAlarmCycleTime = ticks;
            autostart.OsAlarmAppModeRef.Add(DefaultAppMode);
            return task;
        }
    }
}
