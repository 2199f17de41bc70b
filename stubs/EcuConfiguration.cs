// Stand-in for SystemDesk's ECU configuration entity: its modules, and the periods of the timing events that the
// RTE configuration refers to, which SystemDesk reads from the software components.
using System.Collections.Generic;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Entities.EcuConfigurations
{
    /// <summary>
    /// The configuration of one ECU.
    /// </summary>
    public class EcuConfiguration
    {
        /// <summary>
        /// Gets the modules of the ECU configuration.
        /// </summary>
        public List<IModule> Modules { get; } = new List<IModule>();

        /// <summary>
        /// Gets the period in seconds of each timing event, keyed by the RTEEventRef that points at it.
        /// A runnable whose RTEEventRef is not in it is triggered by another kind of event.
        /// </summary>
        public Dictionary<string, double> TimingEventPeriods { get; } = new Dictionary<string, double>();
    }
}
