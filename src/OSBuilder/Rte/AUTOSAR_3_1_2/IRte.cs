using ComponentModel = System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Components.OSBuilder.Rte.AUTOSAR_3_1_2
{
/// <summary>
/// This defines the Runtime Environment (RTE) configuration.
/// </summary>
public interface IRte:torneTec.CmnEcuConfigBaseServices.IModule
{
/// <summary>
/// Representation of one SW-Component instance located on the to be configured ECU. All subcontainer configuration aspects are in relation to this SW-Component instance.
///
/// The SwComponentInstance can be either an ApplicationSoftwareComponenInstance or a ServiceComponentInstance.
/// </summary>
[ComponentModel.Description(@"Representation of one SW-Component instance located on the to be configured ECU. All subcontainer configuration aspects are in relation to this SW-Component instance.

The SwComponentInstance can be either an ApplicationSoftwareComponenInstance or a ServiceComponentInstance.")]
IContainers<ISwComponentInstance> SwComponentInstance{get;}


}


/// <summary>
/// Each RunnableEntity to be executed on the ECU must be mapped to an OsTask or executed in the context of the caller.
/// It is also possible to specify the execution order of RunnableEntities activated by a TimingEvent.
/// </summary>
public interface IRunnableEntityMapping:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
/// <summary>
/// Activation offset in seconds.
/// </summary>
[ComponentModel.Description("Activation offset in seconds.")]
double? ActivationOffset{get;set;}

/// <summary>
/// Each RunnableEntities mapped to an OsTask has a specific position within the task execution.
/// For periodic activation this is the order of execution.
/// For event driver activation this is the order of evaluation which actual RunnableEntity has to be executed.
/// </summary>
[ComponentModel.Description("Each RunnableEntities mapped to an OsTask has a specific position within the task execution.\r\nFor periodic activation this is the order of execution.\r\nFor event driver activation this is the order of evaluation which actual RunnableEntity has to be executed.")]
long? PositionInTask{get;set;}

/// <summary>
/// Reference to the description of the RTEEvent which is pointing to the RunnableEntity being mapped. This allows a fine grained mapping of RunnableEntites based on the activating RTEEvent.
/// </summary>
[ComponentModel.Description("Reference to the description of the RTEEvent which is pointing to the RunnableEntity being mapped. This allows a fine grained mapping of RunnableEntites based on the activating RTEEvent.")]
string RTEEventRef{get;set;}

/// <summary>
/// Reference to the OsTask the RunnableEntity is mapped to.
/// If no reference to the OsTask is specified the RunnableEntity is executed in the context of the caller.
/// </summary>
[ComponentModel.Description("Reference to the OsTask the RunnableEntity is mapped to.\r\nIf no reference to the OsTask is specified the RunnableEntity is executed in the context of the caller.")]
string MappedToTaskRef{get;set;}

/// <summary>
/// If an OsEvent is used to activate the RunnableEntity it shall be referenced here.
/// </summary>
[ComponentModel.Description("If an OsEvent is used to activate the RunnableEntity it shall be referenced here.")]
string UsedOsEventRef{get;set;}


}


/// <summary>
/// This container represents one SW-Component instance on the ECU. 
/// </summary>
public interface ISwComponentInstance:torneTec.CmnEcuConfigBaseServices.IModuleContainer
{
/// <summary>
/// The Implementation which is assiged to the ComponentPrototype.
/// </summary>
[ComponentModel.Description("The Implementation which is assiged to the ComponentPrototype.")]
string ImplementationRef{get;set;}

/// <summary>
/// Reference to the ServiceComponentPrototype representing an particular service on this ECU.
///
/// If ServiceComponentPrototypeRef is specified there shall not be the SoftwareComponentInstanceRef specified.
/// </summary>
[ComponentModel.Description("Reference to the ServiceComponentPrototype representing an particular service on this ECU.\r\n\r\nIf ServiceComponentPrototypeRef is specified there shall not be the SoftwareComponentInstanceRef specified.")]
string ServiceComponentPrototypeRef{get;set;}

/// <summary>
/// Reference to a SW-Component ComponentPrototype.
///
///
/// If SoftwareComponentInstanceRef is specified there shall not be the ServiceComponentPrototypeRef specified.
///
/// Semantic Constraint:
/// Only ComponentPrototypes which have an AtomicSoftwareComponentType as &lt;&lt;isOfType&gt;&gt; shall be referenced here.
/// </summary>
[ComponentModel.Description(@"Reference to a SW-Component ComponentPrototype.


If SoftwareComponentInstanceRef is specified there shall not be the ServiceComponentPrototypeRef specified.

Semantic Constraint:
Only ComponentPrototypes which have an AtomicSoftwareComponentType as <<isOfType>> shall be referenced here.")]
string SoftwareComponentInstanceRef{get;set;}

/// <summary>
/// Maps a RunnableEntity onto one OS Task based on the activating RTEEvent.
/// Even if a RunnableEntity is executed in the caller's context this RunnableEntityMapping shall be specified, but no MappedToTask and PositionInTask elements given.
/// </summary>
[ComponentModel.Description("Maps a RunnableEntity onto one OS Task based on the activating RTEEvent.\r\nEven if a RunnableEntity is executed in the caller's context this RunnableEntityMapping shall be specified, but no MappedToTask and PositionInTask elements given.")]
IContainers<IRunnableEntityMapping> RunnableEntityMapping{get;}


}
}
