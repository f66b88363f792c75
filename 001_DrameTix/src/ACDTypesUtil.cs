/*
 * Maps ACD category and call activity codes to the fixed English text used for display. The two
 * public activity methods both pass through to one private switch, so the Hi-Path 4000 and Cisco
 * wordings are the same today. The methods keep no state and build no lookup table, so they can be
 * called from anywhere in any order. The two mappings handle unlisted codes differently:
 * categories collapse to "Unknown", activities keep their number.
 */
using System;

namespace DrameTix
{
    /// <summary>
    /// Turns the ACD category and call activity codes into the text shown in report headers and
    /// in the criteria lists.
    /// </summary>
    public static class ACDTypesUtil
    {
        /// <summary>
        /// Only the four listed categories get their own text. Any other value, including an
        /// integer cast to the enum, returns "Unknown", so two different unlisted codes look the
        /// same in a report.
        /// </summary>
        public static string CustomDisplayCategoryToString(CustomDisplayCategory category)
        {
            switch (category)
            {
                case CustomDisplayCategory.NOT_READY: return "Not Ready";
                case CustomDisplayCategory.MEETING: return "Meeting";
                case CustomDisplayCategory.TRAINING: return "Training";
                case CustomDisplayCategory.ASSIGNMENT: return "Assignment";
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Callers choose the method by ACD system. Both forward to ActivityToString, so each code
        /// gives identical text whichever one is called.
        /// </summary>
        public static string ActivityToStringHiPath4000(CallActivity activity)
        {
            return ActivityToString(activity);
        }

        /// <summary>
        /// Gives the same result as ActivityToStringHiPath4000 for every code, because both pass
        /// the value to the same switch.
        /// </summary>
        public static string ActivityToStringCisco(CallActivity activity)
        {
            return ActivityToString(activity);
        }

        /// <summary>
        /// Both systems share one wording. A code with no text of its own gives its number, so
        /// it still shows up in the list.
        /// </summary>
        private static string ActivityToString(CallActivity activity)
        {
            // The text is written out per case rather than taken from the enum name, so a new enum
            // member shows as its number until a case is added here. Several texts differ from
            // their member names; for example, CONSULT_CALL gives "Consultation Started" and
            // DROP_FROM_CALL gives "Dropped From Call".
            switch (activity)
            {
                case CallActivity.NOT_MONITORING: return "Not Monitoring";
                case CallActivity.IN_QUEUE: return "In Queue";
                case CallActivity.ABANDONED: return "Abandoned";
                case CallActivity.SYSTEM_DISCONNECT: return "System Disconnect";
                case CallActivity.RINGING: return "Ringing";
                case CallActivity.TALKING: return "Talking";
                case CallActivity.COMPLETED_NORMALLY: return "Completed Normally";
                case CallActivity.TRANSFERRED_TO: return "Transferred To";
                case CallActivity.ON_HOLD: return "On Hold";
                case CallActivity.RETRIEVED_FROM_HOLD: return "Retrieved From Hold";
                case CallActivity.EXTENSION_OFFHOOK: return "Extension Off Hook";
                case CallActivity.OUTGOING_NON_ACD_CALL: return "Outgoing Non-ACD Call";
                case CallActivity.INCOMING_NON_ACD_CALL: return "Incoming Non-ACD Call";
                case CallActivity.DROP_FROM_CALL: return "Dropped From Call";
                case CallActivity.TRANSFERRED_FROM: return "Transferred From";
                case CallActivity.AGENT_DISCONNECT: return "Agent Disconnect";
                case CallActivity.FORWARDED: return "Forwarded";
                case CallActivity.PICKED: return "Picked";
                case CallActivity.PICKED_UP: return "Picked Up";
                case CallActivity.SENT_TO_AGENT: return "Sent To Agent";
                case CallActivity.ON_CONSULT_HOLD: return "On Consult Hold";
                case CallActivity.RETRIEVED_FROM_CONSULT_HOLD: return "Retrieved From Consult Hold";
                case CallActivity.ADDED_TO_CONFERENCE: return "Added To Conference";
                case CallActivity.DIALING: return "Dialing";
                case CallActivity.CONSULT_CALL: return "Consultation Started";
                case CallActivity.UNANSWERED: return "Unanswered";
                case CallActivity.SYSTEM_TRANSFERRED_TO: return "System Transferred To";
                case CallActivity.PARKED: return "Parked";
                case CallActivity.CONSULT_TALKING: return "Consult Talking";
                case CallActivity.RINGBACK_FROM_HOLD: return "Ringback From Hold";
                case CallActivity.CAMP_ON: return "Camp On";
                case CallActivity.HANG_UP: return "Hang Up";
                case CallActivity.CONSULT_RINGING: return "Consult Ringing";
                case CallActivity.CALL_OUT_RINGING: return "Call Out Ringing";
                case CallActivity.Ignored: return "Ignored";
                case CallActivity.LostCall: return "Lost Call";
                case CallActivity.NewCall: return "New Call";
                case CallActivity.Busy: return "Busy";
                case CallActivity.Interflow: return "Interflow";
                case CallActivity.RetrieveFailed: return "Retrieve Failed";
                case CallActivity.Answered: return "Answered";
                // The member name is kept as it stands, but the text it returns is spelled
                // "Consultation Transfer".
                case CallActivity.ConsulationTransfer: return "Consultation Transfer";
                case CallActivity.Redirect: return "Redirect";
                case CallActivity.HookFlashHold: return "Hook Flash Hold";
                case CallActivity.RetrieveParked: return "Retrieve Parked";
                case CallActivity.TimerExpired: return "Timer Expired";
                case CallActivity.Invalid: return "Invalid";
                case CallActivity.ExitIncomingACD: return "Exit Incoming ACD";
                case CallActivity.ExitIncomingFeature: return "Exit Incoming Feature";
                case CallActivity.ExitOutgoingCall: return "Exit Outgoing Call";
                case CallActivity.ExitInternalCall: return "Exit Internal Call";
                // The four SecondLine members all shorten to a "2nd Line" prefix in the shown
                // text.
                case CallActivity.SecondLineLostCall: return "2nd Line Lost Call";
                case CallActivity.SecondLineBusy: return "2nd Line Busy";
                case CallActivity.SecondLineArrivedInQueue: return "2nd Line Arrived In Queue";
                case CallActivity.SecondLineNewCall: return "2nd Line New Call";
                case CallActivity.SecondLineConsulationStarted: return "2nd Line Consultation Started";
                // Only "Call Over" is shown; the rest of the member name is not part of the text.
                case CallActivity.CALL_OVER_NO_MORE_SEGMENTS: return "Call Over";
                case CallActivity.NONE: return "None";
                // The number is the enum's integer value formatted with the current culture. For
                // example, a code of 120 that has no case above comes out as "120".
                default: return ((int)activity).ToString();
            }
        }
    }
}
