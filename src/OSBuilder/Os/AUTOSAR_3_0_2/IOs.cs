/*
 * Declares the configuration model of an OS module: enums for alarm actions, alarm autostart type
 * and task preemptability, and interfaces for the root module and its alarm, application-mode,
 * counter and task containers. IOs exposes one get-only collection per container kind. Alarms
 * reach counters, tasks, events and application modes through string references. Alarm times here
 * are long tick counts, and a counter may carry the length of one tick in seconds, which links
 * tick values to time.
 */
using System;
using ComponentModel = System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Components.OSBuilder.Os.AUTOSAR_3_0_2
{

/// <summary>
/// Member order fixes the underlying values 0 to 3, with OsAlarmActivateTask as the default; each
/// member matches one sub-container list of IOsAlarmAction.
/// </summary>
[Serializable]
[ComponentModel.Description("This container defines which type of notification is used when the alarm expires.")]
public enum EnumOsAlarmAction
{
OsAlarmActivateTask,OsAlarmCallback,OsAlarmIncrementCounter,OsAlarmSetEvent}

[Serializable]
[ComponentModel.Description("This specifies the type of autostart for the alarm..")]
public enum EnumOsAlarmAutostartType
{
/// <summary>
/// ABSOLUTE is value 0 and so the default of this enum.
/// </summary>
ABSOLUTE,RELATIVE}

[Serializable]
[ComponentModel.Description(@"
                      The OsTaskSchedule attribute defines the preemptability of the task.

                      If this attribute is set to NON, no internal resources may be assigned to this task.
                    ")]
public enum EnumOsTaskSchedule
{
/// <summary>
/// FULL is value 0 and so default(EnumOsTaskSchedule).
/// </summary>
FULL,NON}

/// <summary>
/// Root of the OS configuration; the collections can only be read through this interface, not
/// reassigned.
/// </summary>
public interface IOs:torneTec.CmnEcuConfigBaseServices.IModule
{
[ComponentModel.Description("An OsAlarm may be used to asynchronously inform or activate a specific task. It is possible to start alarms automatically at system start-up depending on the application mode.")]
IContainers<IOsAlarm> OsAlarm
{
get;
}
[ComponentModel.Description(@"OsAppMode is the object used to define OSEK OS properties for an OSEK OS application mode.

No standard attributes are defined for AppMode.

In a CPU, at least one AppMode object has to be defined.

[source: OSEK OIL Spec. 2.5]

An OsAppMode called OSDEFAULTAPPMODE must always be there for OSEK compatilbility.")]
IContainers<IOsAppMode> OsAppMode
{
get;
}
[ComponentModel.Description("Configuration information for the counters that belong to the OsApplication.")]
IContainers<IOsCounter> OsCounter
{
get;
}
[ComponentModel.Description("This container represents an OSEK task.")]
IContainers<IOsTask> OsTask
{
get;
}


}



/// <summary>
/// The counter reference is a string name, so nothing here checks that an IOsCounter of that name
/// exists.
/// </summary>
public interface IOsAlarm:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("Reference to the assigned counter for that alarm")]
string OsAlarmCounterRef
{
get;
set;
}
[ComponentModel.Description("This container defines which type of notification is used when the alarm expires.")]
IOsAlarmAction OsAlarmAction
{
get;
}
/// <summary>
/// A collection, unlike the single OsAlarmAction; with no entries, the alarm is not started
/// automatically.
/// </summary>
[ComponentModel.Description("If present this container defines if an alarm is started automatically at system start-up depending on the application mode.")]
IContainers<IOsAlarmAutostart> OsAlarmAutostart
{
get;
}


}



public interface IOsAlarmAction:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
/// <summary>
/// The choice and the four lists below are separate properties, so code that sets one must keep the
/// other consistent; the interface does not enforce it.
/// </summary>
EnumOsAlarmAction ChoiceOsAlarmAction
{
get;
set;
}
[ComponentModel.Description("This container specifies the parameters to activate a task.")]
IContainers<IOsAlarmActivateTask> OsAlarmActivateTask
{
get;
}
[ComponentModel.Description("This container specifies the parameters to call a callback OS alarm action.")]
IContainers<IOsAlarmCallback> OsAlarmCallback
{
get;
}
[ComponentModel.Description("This container specifies the parameters to increment a counter.")]
IContainers<IOsAlarmIncrementCounter> OsAlarmIncrementCounter
{
get;
}
[ComponentModel.Description("This container specifies the parameters to set an event")]
IContainers<IOsAlarmSetEvent> OsAlarmSetEvent
{
get;
}


}



public interface IOsAlarmActivateTask:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("Reference to the task that will be activated by that alarm action")]
string OsAlarmActivateTaskRef
{
get;
set;
}


}



public interface IOsAlarmAutostart:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
/// <summary>
/// A long tick count. For a RELATIVE autostart it is an offset from start-up: 5 means five counter
/// ticks later. For ABSOLUTE it is a counter value.
/// </summary>
[ComponentModel.Description("The relative or absolute tick value when the alarm expires for the first time. Note that for an alarm which is RELATIVE the value must be at bigger than 0.")]
long OsAlarmAlarmTime
{
get;
set;
}
[ComponentModel.Description("This specifies the type of autostart for the alarm..")]
EnumOsAlarmAutostartType OsAlarmAutostartType
{
get;
set;
}
/// <summary>
/// With OsAlarmCycleTime 10 and OsAlarmAlarmTime 5 on a RELATIVE autostart, the alarm fires at
/// ticks 5, 15, 25 and so on; with a cycle time of 0 it fires once.
/// </summary>
[ComponentModel.Description("Cycle time of a cyclic alarm in ticks. If the value is 0 than the alarm is not cyclic.")]
long OsAlarmCycleTime
{
get;
set;
}
/// <summary>
/// String names of IOsAppMode entries; several may be listed.
/// </summary>
[ComponentModel.Description("Reference to the application modes for which the AUTOSTART shall be performed")]
IParameters<string> OsAlarmAppModeRef
{
get;
}


}



public interface IOsAlarmCallback:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("Name of the function that is called when this alarm callback is triggered.")]
string OsAlarmCallbackName
{
get;
set;
}


}



public interface IOsAlarmIncrementCounter:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("Reference to the counter that will be incremented by that alarm action")]
string OsAlarmIncrementCounterRef
{
get;
set;
}


}



public interface IOsAlarmSetEvent:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("Reference to the event that will be set by that alarm action")]
string OsAlarmSetEventRef
{
get;
set;
}
[ComponentModel.Description("Reference to the task that will be activated by that event")]
string OsAlarmSetEventTaskRef
{
get;
set;
}


}



/// <summary>
/// Has no members of its own; other containers refer to an application mode only by its name
/// string.
/// </summary>
public interface IOsAppMode:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{


}



/// <summary>
/// No relation between these values is enforced here, for example that OsCounterMinCycle stays at
/// or below OsCounterMaxAllowedValue.
/// </summary>
public interface IOsCounter:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("Maximum possible allowed value of the system counter in ticks.")]
long OsCounterMaxAllowedValue
{
get;
set;
}
[ComponentModel.Description("The MINCYCLE attribute specifies the minimum allowed number of counter ticks for a cyclic alarm linked to the counter.")]
long OsCounterMinCycle
{
get;
set;
}
[ComponentModel.Description("The TICKSPERBASE attribute specifies the number of ticks required to reach a counterspecific unit. The interpretation is implementation-specific.")]
long OsCounterTicksPerBase
{
get;
set;
}
/// <summary>
/// This value is nullable, so a consumer must handle the unset case. When it is set, a time in
/// seconds converts to ticks by dividing by it: 0.01 s at 0.001 s per tick gives 10 ticks.
/// </summary>
[ComponentModel.Description("Time of one hardware tick in seconds.")]
double? OsSecondsPerTick
{
get;
set;
}


}



public interface IOsTask:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
/// <summary>
/// Typed as long; the rule that the value is at least 1 lives in the description, not in the type.
/// </summary>
[ComponentModel.Description("This attribute defines the maximum number of queued activation requests for the task. A value equal to 1 means that at any time only a single activation is permitted for this task. Note that the value must be a natural number starting at 1.")]
long OsTaskActivation
{
get;
set;
}
/// <summary>
/// Only the ordering matters: priorities 2, 7 and 30 rank three tasks exactly as 0, 1 and 2 would,
/// with the task at 30 highest.
/// </summary>
[ComponentModel.Description(@"
                      The priority of a task is defined by the value of this attribute. This value has to be understood as a relative value, i.e. the values show only the relative ordering of the tasks.

                      OSEK OS defines the lowest priority as zero (0); larger values correspond to higher priorities.
                    ")]
long OsTaskPriority
{
get;
set;
}
[ComponentModel.Description(@"
                      The OsTaskSchedule attribute defines the preemptability of the task.

                      If this attribute is set to NON, no internal resources may be assigned to this task.
                    ")]
EnumOsTaskSchedule OsTaskSchedule
{
get;
set;
}
/// <summary>
/// A non-empty list marks the task as autostarted; each entry's OsTaskAppModeRef names the modes.
/// </summary>
[ComponentModel.Description(@"This container determines whether the task is activated during the system start-up procedure or not for some specific application modes.

If the task shall be activated during the system start-up, this container is present and holds the references to the application modes in which the task is auto-started.")]
IContainers<IOsTaskAutostart> OsTaskAutostart
{
get;
}

        

}



public interface IOsTaskAutostart:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
/// <summary>
/// String names of IOsAppMode entries, one per mode in which the task starts.
/// </summary>
[ComponentModel.Description("Reference to application modes in which that task is activated on startup of the OS")]
IParameters<string> OsTaskAppModeRef
{
get;
}


}



}
