/*
 * Reads commands from standard input one line at a time and applies them to a single ECU
 * configuration that holds one RTE module and is shared by every line. A "runnable" line adds an
 * event's runnable mapping and sets or clears its timing period. "vet" hands a new OS module of
 * the named kind to the OS Builder's vet initialisation. Any other word runs as a GUI command.
 * After each vet or command, the tasks of the first OS module are printed, so the effect of
 * earlier runnable lines shows in later output.
 */
using System;
using System.Globalization;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.OSBuilder.Os.torneTec_3_2_1;
using torneTec.SystemDesk.Components.OSBuilder.Rte.AUTOSAR_3_1_2;
using torneTec.SystemDesk.Entities.EcuConfigurations;

namespace torneTec.SystemDesk.Components.OSBuilder.Example
{
    /// <summary>
    /// Does SystemDesk's part: holds an ECU configuration with an RTE module, edits its runnables and runs the
    /// OS Builder's commands on it, as the lines read from standard input say.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            EcuConfiguration ecu = new EcuConfiguration();
            IRte rte = ModuleFactory.CreateModule<IRte>("Rte");
            ecu.Modules.Add(rte);
            IOSBuilder osBuilder = new OSBuilderService();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Text after '#' is dropped before splitting on spaces, so "runnable Inst Ev 0.01
                // # note" gives four words, and blank or comment-only lines are skipped.
                string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                if (words[0] == "runnable")
                {
                    SetRunnable(ecu, rte, words);
                }
                else if (words[0] == "vet")
                {
                    // The result is null when there is no timing runnable, and "none" is then
                    // printed.
                    IModule os = osBuilder.InitializeOsConfigurationForVet(
                        ModuleFactory.CreateModule<IOs>(words[1]), ecu, PluginMessageMode.Interactive);
                    Console.WriteLine("vet " + words[1] + ": " + (os == null ? "none" : os.ShortName));
                    PrintTasks(ecu, rte);
                }
                else
                {
                    Console.WriteLine(words[0] + ": " + OSBuilderGuiCommands.Run(words[0], osBuilder, ecu));
                    PrintTasks(ecu, rte);
                }
            }
        }

        /// <summary>
        /// runnable &lt;SwComponentInstance&gt; &lt;RTEEventRef&gt; [&lt;period in seconds&gt;]
        /// </summary>
        private static void SetRunnable(EcuConfiguration ecu, IRte rte, string[] words)
        {
            string eventRef = words[2];
            // A mapping is added only if no instance maps this event yet, so repeating a runnable
            // line only changes the period; the named instance is reused or created.
            if (!rte.SwComponentInstance.SelectMany(instance => instance.RunnableEntityMapping).Any(mapping => mapping.RTEEventRef == eventRef))
            {
                ISwComponentInstance instance = rte.SwComponentInstance.FirstOrDefault(component => component.ShortName == words[1])
                    ?? rte.SwComponentInstance.Add(words[1]);
                instance.RunnableEntityMapping.Add("Mapping_" + eventRef).RTEEventRef = eventRef;
            }
            if (words.Length > 3)
            {
                // The invariant culture makes "0.01" parse with a dot in any locale.
                ecu.TimingEventPeriods[eventRef] = double.Parse(words[3], CultureInfo.InvariantCulture);
            }
            else
            {
                // Without a period, the event leaves TimingEventPeriods, so the OS Builder no
                // longer treats its runnable as a timing runnable.
                ecu.TimingEventPeriods.Remove(eventRef);
            }
        }

        private static void PrintTasks(EcuConfiguration ecu, IRte rte)
        {
            // Nothing is printed until an OS module exists.
            IOs os = ecu.Modules.OfType<IOs>().FirstOrDefault();
            if (os == null)
            {
                return;
            }
            foreach (IOsTask task in os.OsTask)
            {
                // The cycle is taken from the first autostart of the first alarm that activates
                // the task, or 0 when no alarm does.
                long cycle = os.OsAlarm
                    .Where(alarm => alarm.OsAlarmAction.OsAlarmActivateTask.Any(activate => activate.OsAlarmActivateTaskRef == task.ShortName))
                    .Select(alarm => alarm.OsAlarmAutostart.First().OsAlarmCycleTime)
                    .FirstOrDefault();
                // Runnables are listed in PositionInTask order, the order in which they were
                // numbered within the task.
                var runnables = rte.SwComponentInstance
                    .SelectMany(instance => instance.RunnableEntityMapping)
                    .Where(mapping => mapping.MappedToTaskRef == task.ShortName)
                    .OrderBy(mapping => mapping.PositionInTask)
                    .Select(mapping => mapping.RTEEventRef);
                Console.WriteLine(task.ShortName + " priority " + task.OsTaskPriority + ", cycle " + cycle + " ticks: " + string.Join(" ", runnables));
            }
        }
    }
}
