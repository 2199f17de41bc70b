using System;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Components.OSBuilder.Os.torneTec_3_2_1 {
	/// <summary>
	/// This container defines which type of notification is used when the alarm expires.
	/// </summary>
	[Serializable]
	[System.ComponentModel.Description("This container defines which type of notification is used when the alarm expires.")]
	public enum EnumOsAlarmAction
	{
		/// <summary>
		/// Only two members exist in this version, so OsAlarmSetEvent is 1 here but 3 in the
		/// AUTOSAR enums of the same name. Converting between versions must go by member name, not
		/// by numeric value. IOSBuilder.InitializeOsConfigurationForVet takes the IOs of this
		/// version, so an alarm configured there can only activate a task or set an event.
		/// </summary>
		OsAlarmActivateTask,OsAlarmSetEvent}

	/// <summary>
	/// This specifies the type of autostart for the alarm..
	/// </summary>
	[Serializable]
	[System.ComponentModel.Description("This specifies the type of autostart for the alarm..")]
	public enum EnumOsAlarmAutostartType
	{
		/// <summary>
		/// ABSOLUTE is 0 and therefore the default value of this type. A RELATIVE autostart needs
		/// an OsAlarmAlarmTime above 0. An ABSOLUTE one names a tick value of the alarm's counter,
		/// which that counter's OsCounterMaxAllowedValue bounds.
		/// </summary>
		ABSOLUTE,RELATIVE}

	/// <summary>
	/// The OsTaskSchedule attribute defines the preemptability of the task.
	///
	/// If this attribute is set to NON, no internal resources may be assigned to this task.
	/// </summary>
	[Serializable]
	[System.ComponentModel.Description(@"The OsTaskSchedule attribute defines the preemptability of the task.

                                If this attribute is set to NON, no internal resources may be assigned to this task.")]
	public enum EnumOsTaskSchedule
	{
		/// <summary>
		/// FULL is 0, so the default value of this type means a preemptable task. Choosing NON
		/// constrains OsTaskResourceRef on the same task, which may then list no internal
		/// resources.
		/// </summary>
		FULL,NON}

	/// <summary>
	/// This container is used for all operating system related torneTec specific configurations.
	/// </summary>
	[CmnEcuConfigBaseServices.DefinitionRef("/torneTec_Sim/Os")]
    [CmnEcuConfigBaseServices.RefinedDefinitionRef(@"/AUTOSAR/Os")]
	public interface IOs:torneTec.CmnEcuConfigBaseServices.IModule {
		/// <summary>
		/// Gets the list of Alarms for Sim's OS
		/// </summary>
		[System.ComponentModel.Description("An OsAlarm may be used to asynchronously inform or activate a specific task. It is possible to start alarms automatically at system start-up depending on the application mode.")]
		IContainers<IOsAlarm> OsAlarm { get; }

		/// <summary>
		/// Gets the list of Application Modes for Sim's OS
		/// </summary>
		[System.ComponentModel.Description(@"OsAppMode is the object used to define OSEK OS properties for an OSEK OS application mode.

                        No standard attributes are defined for AppMode.

                        In a CPU, at least one AppMode object has to be defined.

                        [source: OSEK OIL Spec. 2.5]

                        An OsAppMode called OSDEFAULTAPPMODE must always be there for OSEK compatilbility.")]
		IContainers<IOsAppMode> OsAppMode { get; }

		/// <summary>
		/// Gets the list of Counters for Sim's OS
		/// </summary>
		[System.ComponentModel.Description("Configuration information for the counters that belong to the OsApplication.")]
		IContainers<IOsCounter> OsCounter { get; }

		/// <summary>
		/// Gets the list of Tasks for Sim's OS
		/// </summary>
		[System.ComponentModel.Description("This container represents an OSEK task.")]
		IContainers<IOsTask> OsTask { get; }
	}

	/// <summary>
	/// An OsAlarm may be used to asynchronously inform or activate a specific task. It is possible to start alarms automatically at system start-up dependent on the application mode. The OsAlarm object defines what is to be done when the alarm expires.
	/// </summary>
	public interface IOsAlarm:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
		/// <summary>
		/// Gets or sets the reference name to the Counter for that alarm
		/// </summary>
		[System.ComponentModel.Description("Reference to the assigned counter for that alarm")]
		string OsAlarmCounterRef { get; set; }

		/// <summary>
		/// Gets the container for this alarms action
		/// </summary>
		[System.ComponentModel.Description("This container defines which type of notification is used when the alarm expires.")]
		IOsAlarmAction OsAlarmAction { get; }

		/// <summary>
		/// Gets the list of possible Alarm autostarts
		/// </summary>
		[System.ComponentModel.Description("If present this container defines if an alarm is started automatically at system start-up depending on the application mode.")]
		IContainers<IOsAlarmAutostart> OsAlarmAutostart { get; }
	}

	/// <summary>
	/// This container defines which type of notification is used when the alarm expires.
	/// </summary>
	public interface IOsAlarmAction:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
		/// <summary>
		/// A non-nullable enum has no unset state, and its default value 0 is OsAlarmActivateTask,
		/// so this value alone cannot show whether a choice was made. With only two members, only
		/// the OsAlarmActivateTask and OsAlarmSetEvent lists below have a matching choice.
		/// </summary>
		EnumOsAlarmAction ChoiceOsAlarmAction { get; set; }
		/// <summary>
		/// Null stands for no action kind chosen. Read this form where an unset action must be told
		/// apart from OsAlarmActivateTask.
		/// </summary>
		EnumOsAlarmAction? NullableChoiceOsAlarmAction { get; set; }

		/// <summary>
		/// Gets the list of task to be activated when alarm action is ActivateTask
		/// </summary>
		[System.ComponentModel.Description("This container specifies the parameters to activate a task.")]
		IContainers<IOsAlarmActivateTask> OsAlarmActivateTask { get; }

		/// <summary>
		/// Gets the list of event to be set when alarm action is SetEvent
		/// </summary>
		[System.ComponentModel.Description("This container specifies the parameters to set an event")]
		IContainers<IOsAlarmSetEvent> OsAlarmSetEvent { get; }
	}

	/// <summary>
	/// This container specifies the parameters to activate a task.
	/// </summary>
	public interface IOsAlarmActivateTask:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
		/// <summary>
		/// Gets or sets the reference name to the assigned task for this alarm
		/// </summary>
		[System.ComponentModel.Description("Reference to the task that will be activated by that alarm action")]
		string OsAlarmActivateTaskRef { get; set; }
	}

	/// <summary>
	/// This container specifies if an alarm is started automatically at system start-up depending on the application mode.
	/// </summary>
	public interface IOsAlarmAutostart:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
		/// <summary>
		/// Gets or sets the relative/absolute value for the alarm
		/// </summary>
		[System.ComponentModel.Description("The relative or absolute tick value when the alarm expires for the first time. Note that for an alarm which is RELATIVE the value must be at bigger than 0.")]
		long OsAlarmAlarmTime { get; set; }

		/// <summary>
		/// Gets or sets the type of alarm
		/// </summary>
		[System.ComponentModel.Description("This specifies the type of autostart for the alarm..")]
		EnumOsAlarmAutostartType OsAlarmAutostartType { get; set; }

		/// <summary>
		/// Gets or sets the cycle time of the alarm in ticks
		/// </summary>
		[System.ComponentModel.Description("Cycle time of a cyclic alarm in ticks. If the value is 0 than the alarm is not cyclic.")]
		long OsAlarmCycleTime { get; set; }

		/// <summary>
		/// Gets the list of references to the Application Modes in which this alarm is autostarted
		/// </summary>
		[System.ComponentModel.Description("Reference to the application modes for which the AUTOSTART shall be performed")]
		IParameters<string> OsAlarmAppModeRef { get; }
	}

	/// <summary>
	/// This container specifies the parameters to set an event
	/// </summary>
	public interface IOsAlarmSetEvent:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
		/// <summary>
		/// Gets or sets the reference name to the event to be set
		/// </summary>
		[System.ComponentModel.Description("Reference to the event that will be set by that alarm action")]
		string OsAlarmSetEventRef { get; set; }

		/// <summary>
		/// Gets or sets the Reference name to the task which gets the event
		/// </summary>
		[System.ComponentModel.Description("Reference to the task that will be activated by that event")]
		string OsAlarmSetEventTaskRef { get; set; }
	}

	/// <summary>
	/// OsAppMode is the object used to define OSEK OS properties for an OSEK OS application mode. No standard attributes are defined for AppMode.
	/// </summary>
	public interface IOsAppMode:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
	}

	/// <summary>
	/// Counters are system entities which may increment on a trigger source, e.g. a timer interrupt, independently of any other activity. Each counter has a system-specific unit, which is defined by the custom-specific part of the OIL file. The counter object specifies attributes for counters. Only those counters which are referenced by an object of the type OsAlarm may be specified. Additionally the system counter shall be defined.
	/// </summary>
	public interface IOsCounter:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
		/// <summary>
		/// Gets or sets the system counters maximum allowed value
		/// </summary>
		[System.ComponentModel.Description("Maximum possible allowed value of the system counter in ticks.")]
		long OsCounterMaxAllowedValue { get; set; }

		/// <summary>
		/// Gets or sets the min cycle of the counter
		/// </summary>
		[System.ComponentModel.Description("The MINCYCLE attribute specifies the minimum allowed number of counter ticks for a cyclic alarm linked to the counter.")]
		long OsCounterMinCycle { get; set; }

		/// <summary>
		/// Gets or sets the ticks per base
		/// </summary>
		[System.ComponentModel.Description("The TICKSPERBASE attribute specifies the number of ticks required to reach a counterspecific unit. The interpretation is implementation-specific.")]
		long OsCounterTicksPerBase { get; set; }

		/// <summary>
		/// Gets or sets the time of one hardware tick in seconds
		/// </summary>
		[System.ComponentModel.Description("Time of one hardware tick in seconds.")]
		double? OsSecondsPerTick { get; set; }
	}

	/// <summary>
	/// Tasks represent a logical unit of execution, interruptable by other tasks accessing the microprocessor resources, their priorities being defined by the application designer. Tasks are activated to perform a service for the application. Each task type has its own context, whilst each instance of a task type has the same context. Task instances execute independently of other instances and higher priority interrupts. Task instances can run in any order - depending on their availability for execution. Tasks can be suspended or enabled by other tasks or interrupts.
	/// </summary>
	public interface IOsTask:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
		/// <summary>
		/// Gets or sets the activation attribute
		/// </summary>
		[System.ComponentModel.Description("This attribute defines the maximum number of queued activation requests for the task. A value equal to 1 means that at any time only a single activation is permitted for this task. Note that the value must be a natural number starting at 1.")]
		long OsTaskActivation { get; set; }

		/// <summary>
		/// Gets or sets the tasks priority
		/// </summary>
		[System.ComponentModel.Description(@"The priority of a task is defined by the value of this attribute. This value has to be understood as a relative value, i.e. the values show only the relative ordering of the tasks.

                                OSEK OS defines the lowest priority as zero (0); larger values correspond to higher priorities.")]
		long OsTaskPriority { get; set; }

		/// <summary>
		/// Gets or sets the tasks schedule attribute
		/// </summary>
		[System.ComponentModel.Description(@"The OsTaskSchedule attribute defines the preemptability of the task.

                                If this attribute is set to NON, no internal resources may be assigned to this task.")]
		EnumOsTaskSchedule OsTaskSchedule { get; set; }

		/// <summary>
		/// Gets the list of Application references which have an access to this task
		/// </summary>
		[System.ComponentModel.Description("Reference to applications which have an access to this object.")]
		IParameters<string> OsTaskAccessingApplication { get; }

		/// <summary>
		/// Gets the list of references to the events
		/// </summary>
		[System.ComponentModel.Description("This reference defines the list of events the extended task may react on.")]
		IParameters<string> OsTaskEventRef { get; }

		/// <summary>
		/// Gets the list of references to the resources used by this task
		/// </summary>
		[System.ComponentModel.Description("This reference defines a list of resources accessed by this task.")]
		IParameters<string> OsTaskResourceRef { get; }

		/// <summary>
		/// Gets the list of possible autostarts for this OsTask
		/// </summary>
		[System.ComponentModel.Description(@"This container determines whether the task is activated during the system start-up procedure or not for some specific application modes.

                                If the task shall be activated during the system start-up, this container is present and holds the references to the application modes in which the task is auto-started.")]
		IContainers<IOsTaskAutostart> OsTaskAutostart { get; }
	}

	/// <summary>
	/// This container is only present if this task is autostarted.
	/// </summary>
	public interface IOsTaskAutostart:torneTec.CmnEcuConfigBaseServices.IModuleContainer {
		/// <summary>
		/// Gets the list of Application mode references for this autostart
		/// </summary>
		[System.ComponentModel.Description("Reference to application modes in which that task is activated on startup of the OS")]
		IParameters<string> OsTaskAppModeRef { get; }
	}
}
