using System;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.OSBuilder.Os.torneTec_3_2_1;
using torneTec.SystemDesk.Entities.EcuConfigurations;

namespace torneTec.SystemDesk.Components
{
    /// <summary>
    /// Service interface for the OS Builder component.
    /// </summary>
    public interface IOSBuilder
    {
        /// <summary>
        /// Deprecated: Use GenerateRunnableSchedule(EcuConfiguration ecuConfiguration, bool runsInteractive) instead
        /// Time-triggered mapping of the tasks will disable the application!
        /// The OSBuilder assigns and mixes the tasks of the application for different sample times to tasks which represent 
        /// the high-level cycles.
        /// For performance reasons it shall be kept in mind that each task switch, even on a single core system, takes time, which, 
        /// overall, is not negligible.
        /// Therefore the criterion for execution of the runnable is NOT just a time schedule, but is based on integer division along 
        /// with a bitwise-AND between the number SwitchCounter, which increments each triggering of the main task by unity, and an 
        /// OSBuilder-defined mask value. 
        /// Executing Generate Runnable Scheduler will create the tasks for the activations.
        /// For a fast response to changed task configurations, the redesigned GUI provides the Update Runnable Scheduler for 
        /// regenerating schedule settings after an initial crude partition (configuration) effected by the Generate Runnable Scheduler 
        /// command.
        /// If the update minor differs (e.g. version 1.6 to 1.7), the model will not be compatible. New generation of the scheduler tasks 
        /// will be necessary. Please note that models that are created with OSBuilder v1.7 and older, do not contain the Other OS events. On 
        /// host only simulation we use them to control the execution of custom tasks!
        /// </summary>
        [Obsolete("Use GenerateRunnableSchedule(EcuConfiguration ecuConfiguration, bool runsInteractive) instead")]
        bool GenerateRunnableSchedule(EcuConfiguration ecuConfiguration);

        /// <summary>
        /// Time-triggered mapping of the tasks will disable the application!
        /// The OSBuilder assigns and mixes the tasks of the application for different sample times to tasks which represent 
        /// the high-level cycles.
        /// For performance reasons it shall be kept in mind that each task switch, even on a single core system, takes time, which, 
        /// overall, is not negligible.
        /// Therefore the criterion for execution of the runnable is NOT just a time schedule, but is based on integer division along 
        /// with a bitwise-AND between the number SwitchCounter, which increments each triggering of the main task by unity, and an 
        /// OSBuilder-defined mask value. 
        /// Executing Generate Runnable Scheduler will create the tasks for the activations.
        /// For a fast response to changed task configurations, the redesigned GUI provides the Update Runnable Scheduler for 
        /// regenerating schedule settings after an initial crude partition (configuration) effected by the Generate Runnable Scheduler 
        /// command.
        /// If the update minor differs (e.g. version 1.6 to 1.7), the model will not be compatible. New generation of the scheduler tasks 
        /// will be necessary. Please note that models that are created with OSBuilder v1.7 and older, do not contain the Other OS events. On 
        /// host only simulation we use them to control the execution of custom tasks!
        /// </summary>
        /// <param name="runsInteractive">True if software tests are not run</param>
        bool GenerateRunnableSchedule(EcuConfiguration ecuConfiguration, bool runsInteractive);

        /// <summary>
        /// Regenerates the schedule settings after an initial crude partition (configuration) effected by the Generate Runnable 
        /// Scheduler command: the tasks and their alarms are kept, each runnable of a timing event is mapped to the task whose cycle 
        /// fits its period, a new task is created only where none fits, and positions and priorities are renumbered.
        /// Returns false if the runnable schedule has not been generated yet.
        /// </summary>
        /// <param name="runsInteractive">True if software tests are not run</param>
        bool UpdateRunnableSchedule(EcuConfiguration ecuConfiguration, bool runsInteractive);

        /// <summary>
        /// assigns/initializes an OsConfig for VET including all relevant mappings
        /// </summary>
        IModule InitializeOsConfigurationForVet(IOs osConfig, EcuConfiguration ecuConfig, PluginMessageMode messageMode);
    }
}
