/*
 * Enumerations for gender, progression status, resource flow direction and error severity, each
 * listing Undefined first.
 */
using UnityEngine;


namespace GameAnalyticsSDK
{
public enum GAGender
    {
        /// <summary>
        /// Undefined is 0 in all four enums, so an unassigned field of any of them reads as
        /// Undefined.
        /// </summary>
        Undefined,
        male,
        female,
    };

    public enum GAProgressionStatus
    {
        Undefined,
        Start,
        Complete,
        Fail,
    };

    public enum GAResourceFlowType
    {
        Undefined,
        Source,
        Sink,
    };

    public enum GAErrorSeverity
    {
        Undefined,
        Debug,
        Info,
        Warning,
        Error,
        Critical,
    };
}
