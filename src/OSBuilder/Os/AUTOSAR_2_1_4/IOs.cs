/*
 * Declares the configuration model of an OS module: enums for alarm actions, counter units and
 * task preemptability, and interfaces for the module and its alarm, application-mode, counter and
 * task containers. IOs is the root and exposes one container collection per kind. Alarms and tasks
 * point at counters, tasks, events and application modes through string references, not object
 * links. An alarm's action is one IOsAlarmAction container whose enum choice names the kind, and
 * it holds a sub-container list per kind.
 */
using System;
using ComponentModel = System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Components.OSBuilder.Os.AUTOSAR_2_1_4
{


/// <summary>
/// There is one member per sub-container list of IOsAlarmAction, with matching names; as the first
/// member, OsAlarmActivateTask is the default value (0) of this enum.
/// </summary>
[Serializable]
[ComponentModel.Description("This container defines which type of notification is used when the alarm expires.")]
public enum EnumOsAlarmAction
{
OsAlarmActivateTask,OsAlarmCallback,OsAlarmIncrementCounter,OsAlarmSetEvent}

[Serializable]
[ComponentModel.Description("This parameter contains the unit type of the counter.")]
public enum EnumOsCounterUnit
{
/// <summary>
/// SECONDS is member 0 and therefore the default value of an unset EnumOsCounterUnit.
/// </summary>
SECONDS,TICKS}

[Serializable]
[ComponentModel.Description(@"
                      The OsTaskSchedule attribute defines the preemptability of the task.

                      If this attribute is set to NON, no internal resources may be assigned to this task.
                    ")]
public enum EnumOsTaskSchedule
{
/// <summary>
/// FULL is member 0, so default(EnumOsTaskSchedule) is FULL.
/// </summary>
FULL,NON}

/// <summary>
/// Root of the OS configuration; each collection is get-only, so the IContainers instance can be
/// read but not replaced through this interface.
/// </summary>
public interface IOs:torneTec.CmnEcuConfigBaseServices.IModule
{
[ComponentModel.Description("An OsAlarm may be used to asynchronously inform or activate a specific task. It is possible to start alarms automatically at system start-up depending on the application mode.")]
IContainers<IOsAlarm> OsAlarm
{
get;
}
[ComponentModel.Description(@"
                  OsAppMode is the object used to define OSEK OS properties for an OSEK OS application mode.

                  No standard attributes are defined for AppMode.

                  In a CPU, at least one AppMode object has to be defined.

                  [source: OSEK OIL Spec. 2.5]
                ")]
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
/// OsAlarmCounterRef is a plain string, so nothing in this interface checks that it names an
/// existing IOsCounter.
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
/// Unlike OsAlarmAction this is a collection; with no entries, no autostart is configured for the
/// alarm.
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
/// Nothing in this interface ties the choice to the four lists below, so the code that sets them
/// must keep the choice and the populated list consistent.
/// </summary>
EnumOsAlarmAction ChoiceOsAlarmAction
{
get;
set;
}
[ComponentModel.Description("")]
IContainers<IOsAlarmActivateTask> OsAlarmActivateTask
{
get;
}
[ComponentModel.Description("Callback function that is executed when this alarm is triggered")]
IContainers<IOsAlarmCallback> OsAlarmCallback
{
get;
}
[ComponentModel.Description("")]
IContainers<IOsAlarmIncrementCounter> OsAlarmIncrementCounter
{
get;
}
[ComponentModel.Description("")]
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



/// <summary>
/// Both times are doubles in seconds, not counter ticks.
/// </summary>
public interface IOsAlarmAutostart:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("when shall the alarm expire first, specified in [s]")]
double OsAlarmAlarmTime
{
get;
set;
}
[ComponentModel.Description("cycle time of a cyclic alarm, specified in [s]")]
double OsAlarmCycleTime
{
get;
set;
}
/// <summary>
/// Each entry is a string naming an IOsAppMode; several can be listed, so one alarm can autostart
/// in more than one mode.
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
/// Has no members of its own; an application mode is identified only through IModuleContainer, and
/// other containers refer to it by string.
/// </summary>
public interface IOsAppMode:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{


}



/// <summary>
/// All four values are set and read as given; this interface enforces no relation between them,
/// such as OsCounterMinCycle not exceeding OsCounterMaxAllowedValue.
/// </summary>
public interface IOsCounter:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("As defined by OSEK")]
long OsCounterMaxAllowedValue
{
get;
set;
}
[ComponentModel.Description("As defined by OSEK")]
long OsCounterMinCycle
{
get;
set;
}
[ComponentModel.Description("")]
long OsCounterTicksPerBase
{
get;
set;
}
[ComponentModel.Description("This parameter contains the unit type of the counter.")]
EnumOsCounterUnit OsCounterUnit
{
get;
set;
}


}



public interface IOsTask:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
[ComponentModel.Description("This attribute defines the maximum number of queued activation requests for the task. A value equal to 1 means that at any time only a single activation is permitted for this task.")]
long OsTaskActivation
{
get;
set;
}
/// <summary>
/// Only the relative order counts: priorities 1, 5 and 9 rank three tasks the same way as 0, 1 and
/// 2.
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
/// Entries in this list, not a flag, mark a task as autostarted; the mode names sit in each entry's
/// OsTaskAppModeRef.
/// </summary>
[ComponentModel.Description(@"
                      This container determines whether the task is activated during the system start-up procedure or not for some specific application modes.

                      If the task shall be activated during the system start-up, this container is present and holds the references to the application modes in which the task is auto-started.
                    ")]
IContainers<IOsTaskAutostart> OsTaskAutostart
{
get;
}


}



public interface IOsTaskAutostart:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
/// <summary>
/// String names of IOsAppMode entries, as with the alarm autostart mode references.
/// </summary>
[ComponentModel.Description("Reference to application modes in which that task is activated on startup of the OS")]
IParameters<string> OsTaskAppModeRef
{
get;
}


}

}
