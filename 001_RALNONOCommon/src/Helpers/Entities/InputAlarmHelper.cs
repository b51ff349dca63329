/*
 * Maps input readings and controller conditions onto states for alarm inputs. GetLogicalStatus
 * combines a digital reading with the input's normal wiring. GetAlarmState hands an entity's
 * fields to GetAlarmStateForInput, which picks one AlarmStateForInput from the controller status,
 * the last alarm event, and the omitted and bypassed flags. GetMapAlarmState is separate: it
 * returns the entry whose event ranks highest in a fixed priority table. All members are static
 * and share only the read-only table.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.Enums.ControllerEnums;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Helpers.Entities
{
	public static class InputAlarmHelper
	{
		/// <summary>
		/// Inactive+Open and Active+Closed give Inactive, while Inactive+Closed and Active+Open
		/// give Active. The two polled readings pass through whatever the normal status, and any
		/// other combination gives INALID.
		/// </summary>
		public static InputLogicalStatus GetLogicalStatus(InputNormalStatus inputNormalStatus, DigitalInputStatus digitalInputStatus)
		{
			if (digitalInputStatus == DigitalInputStatus.Inactive && inputNormalStatus == InputNormalStatus.Open ||
				digitalInputStatus == DigitalInputStatus.Active && inputNormalStatus == InputNormalStatus.Closed)
				return InputLogicalStatus.Inactive;
			if (digitalInputStatus == DigitalInputStatus.Inactive && inputNormalStatus == InputNormalStatus.Closed ||
				digitalInputStatus == DigitalInputStatus.Active && inputNormalStatus == InputNormalStatus.Open)
				return InputLogicalStatus.Active;
			if (digitalInputStatus == DigitalInputStatus.PolledForInactiveState)
				return InputLogicalStatus.PolledForInactiveState;
			if (digitalInputStatus == DigitalInputStatus.PolledForActiveState)
				return InputLogicalStatus.PolledForActiveState;
			else
				return InputLogicalStatus.INALID;
		}

		/// <summary>
		/// Reads Omitted, IsBypassed, LastEventDelayed and LastEventType from the entity, so input
		/// must not be null.
		/// </summary>
		public static AlarmStateForInput GetAlarmState(IInputEntityForAlarm input, ControllerStatusForChild controllerStatusForChild)
		{
			var alarmState = GetAlarmStateForInput(input.Omitted, input.IsBypassed,
				input.LastEventDelayed, input.LastEventType,
				controllerStatusForChild);
			return alarmState;
		}

		/// <summary>
		/// Three choices combine into the result. The controller status picks the RerouteSession,
		/// ControllerAlarm or ControllerOffline family, the last event picks the alarm kind, and
		/// omitted then bypassed pick the outputs variant. Example: Connected, omitted 0, not
		/// bypassed, both event values null gives ControllerAlarm_Outputs_Normal, and the same
		/// inputs with Alarm give RerouteSession_ControllerAlarm_Outputs_Normal.
		/// </summary>
		public static AlarmStateForInput GetAlarmStateForInput(byte omitted, bool isBypassed,
			int? lastEventDelayed, int? lastEventType,
			ControllerStatusForChild controllerStatusForChild)
		{
			// A missing controller overrides every other argument.
			if (controllerStatusForChild == ControllerStatusForChild.DoesntExist)
				return AlarmStateForInput.Disabled;

			// Alarm sets both flags, Connected sets only isAlarmState, and every other status
			// leaves both false. In each nested ternary below, those other statuses therefore pick
			// the ControllerOffline value.
			bool isSecondRelayReroutingAlarmState = controllerStatusForChild == ControllerStatusForChild.Alarm;
			bool isAlarmState = controllerStatusForChild == ControllerStatusForChild.Alarm ||
				controllerStatusForChild == ControllerStatusForChild.Connected;

			bool isNormalState;
			// With no event recorded at all the input counts as normal. If only lastEventDelayed
			// has a value, isNormalState is false. The null type then matches none of the event
			// constants, so the final generic alarm branch is taken.
			if (!lastEventType.HasValue && !lastEventDelayed.HasValue)
			{
				isNormalState = true;
			}
			else
			{
				if (lastEventType.HasValue)
				{
					// Only the two to-normal events and EvInActive count as normal.
					LogEventTypeAlarm eventType = (LogEventTypeAlarm)lastEventType.Value;
					isNormalState = eventType == LogEventTypeAlarm.EvInputToNormalAlarmState
						|| eventType == LogEventTypeAlarm.EvInputToNormalAlarmStatePart2
						|| eventType == LogEventTypeAlarm.EvInActive;
				}
				else
				{
					isNormalState = false;
				}
			}

			if (isNormalState)
			{
				// Omitted is checked before bypassed, so an input that is both gets the omitted
				// state. Omitted values other than 1 count as not omitted.
				if (omitted == 1)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Omitted : AlarmStateForInput.ControllerAlarm_Outputs_Omitted : AlarmStateForInput.ControllerOffline_Outputs_Omitted;
				if (isBypassed)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Bypassed : AlarmStateForInput.ControllerAlarm_Outputs_Bypassed : AlarmStateForInput.ControllerOffline_Outputs_Bypassed;

				return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Normal : AlarmStateForInput.ControllerAlarm_Outputs_Normal : AlarmStateForInput.ControllerOffline_Outputs_Normal;
			};

			// Comparing int? with an int constant is false when lastEventType is null.
			if (lastEventType == (int)LogEventTypeAlarm.EvShortCircuitAlarm)
			{
				if (omitted == 1)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Omitted_AlarmShortCircuit : AlarmStateForInput.ControllerAlarm_Outputs_Omitted_ControllerOffline : AlarmStateForInput.ControllerOffline_Outputs_Omitted_ControllerOffline;
				if (isBypassed)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Bypassed_AlarmShortCircuit : AlarmStateForInput.ControllerAlarm_Outputs_Bypassed_ControllerOffline : AlarmStateForInput.ControllerOffline_Outputs_Bypassed_ControllerOffline;

				return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Alarm_to_Normal_Transition : AlarmStateForInput.ControllerAlarm_Alarm_to_Normal_Transition : AlarmStateForInput.ControllerOffline_Alarm_to_Normal_Transition;
			}
			else if (lastEventType == (int)LogEventTypeAlarm.EvTamperAlarm)
			{
				if (omitted == 1)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Omitted_TamperAlarm : AlarmStateForInput.ControllerAlarm_Outputs_Omitted_TamperAlarm : AlarmStateForInput.ControllerOffline_Outputs_Omitted_TamperAlarm;
				if (isBypassed)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Bypassed_Tamper : AlarmStateForInput.ControllerAlarm_Outputs_Bypassed_TamperAlarm : AlarmStateForInput.ControllerOffline_Outputs_Bypassed_TamperAlarm;

				return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Tamper_to_Normal_Transition : AlarmStateForInput.ControllerAlarm_Tamper_to_Normal_Transition : AlarmStateForInput.ControllerOffline_Tamper_to_Normal_Transition;
			}
			else if (lastEventType == (int)LogEventTypeAlarm.EvPowerSupplyFailedAlarm)
			{
				if (omitted == 1)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Omitted_PowerSupplyAlarm : AlarmStateForInput.ControllerAlarm_Outputs_Omitted_PowerSupplyAlarm : AlarmStateForInput.ControllerOffline_Outputs_Omitted_PowerSupplyAlarm;
				if (isBypassed)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Bypassed_PowerSupply : AlarmStateForInput.ControllerAlarm_Outputs_Bypassed_PowerSupplyAlarm : AlarmStateForInput.ControllerOffline_Outputs_Bypassed_PowerSupplyAlarm;

				return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_PowerSupplyAlarm_to_Normal_Transition : AlarmStateForInput.ControllerAlarm_PowerSupplyAlarm_to_Normal_Transition : AlarmStateForInput.ControllerOffline_PowerSupplyAlarm_to_Normal_Transition;
			}
			else if (lastEventType == (int)LogEventTypeAlarm.EvACFailedAlarm)
			{
				if (omitted == 1)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Omitted_ACFailed_EventInducedAlarm : AlarmStateForInput.ControllerAlarm_Outputs_Omitted_ACFailed_EventInducedAlarm :  AlarmStateForInput.ControllerOffline_Outputs_Omitted_ACFailed_EventInducedAlarm;
				if (isBypassed)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Bypassed_ACFailed_EventInducedAlarm : AlarmStateForInput.ControllerAlarm_Outputs_Bypassed_ACFailed_EventInducedAlarm : AlarmStateForInput.ControllerOffline_Outputs_Bypassed_ACFailed_EventInducedAlarm;

				return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_ACFailed_EventInducedAlarm_to_Normal_Transition : AlarmStateForInput.ControllerAlarm_ACFailed_EventInducedAlarm_to_Normal_Transition : AlarmStateForInput.ControllerOffline_ACFailed_EventInducedAlarm_to_Normal_Transition;
			}
			else
			{
				// Every other non-normal event ends up here, including EvActive, EvBatteryLowAlarm
				// and codes outside the enum.
				if (omitted == 1)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Omitted_Alarm : AlarmStateForInput.ControllerAlarm_Outputs_Omitted_Alarm : AlarmStateForInput.ControllerOffline_Outputs_Omitted_Alarm;
				if (isBypassed)
					return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Outputs_Bypassed_Alarm : AlarmStateForInput.ControllerAlarm_Outputs_Bypassed_Alarm : AlarmStateForInput.ControllerOffline_Outputs_Bypassed_Alarm;

				return isAlarmState ? isSecondRelayReroutingAlarmState ? AlarmStateForInput.RerouteSession_ControllerAlarm_Alarm : AlarmStateForInput.ControllerAlarm_Alarm : AlarmStateForInput.ControllerOffline_Alarm;
			}
		}

		/// <summary>
		/// Ranks alarm event types for GetMapAlarmState, and a larger number wins. Every entry
		/// passed there must use one of these nine types.
		/// </summary>
		private static readonly Dictionary<LogEventTypeAlarm, int> PriorityDictionary =
			new Dictionary<LogEventTypeAlarm, int>()
			{
				{ LogEventTypeAlarm.EvTamperAlarm, 10 },
				{ LogEventTypeAlarm.EvPowerSupplyFailedAlarm, 9 },
				{ LogEventTypeAlarm.EvActive, 8 },
				{ LogEventTypeAlarm.EvShortCircuitAlarm, 7 },
				{ LogEventTypeAlarm.EvBatteryLowAlarm, 6 },
				{ LogEventTypeAlarm.EvACFailedAlarm, 5 },
				{ LogEventTypeAlarm.EvInActive, 4 },
				{ LogEventTypeAlarm.EvInputToNormalAlarmState, 3 },
				{ LogEventTypeAlarm.EvInputToNormalAlarmStatePart2, 2 }
			};

		public static Tuple<Guid, string, int> GetMapAlarmState(List<Tuple<Guid, string, int>> entitiesUnderAlarm)
		{
			// OrderBy is stable and Reverse flips it, so when several entries share the top rank,
			// the last one in the input wins. Example: EvActive (8) then EvTamperAlarm (10)
			// returns the tamper entry. An Item3 missing from the table throws
			// KeyNotFoundException. An empty list gives Guid.Empty, an empty string and
			// EvInputToNormalAlarmState.
			var _state = entitiesUnderAlarm.Any() ? entitiesUnderAlarm.OrderBy(p => PriorityDictionary[(LogEventTypeAlarm)p.Item3]).Reverse().First() : new Tuple<Guid, string, int>(Guid.Empty, string.Empty, (int)LogEventTypeAlarm.EvInputToNormalAlarmState);
			return _state;
		}
	}
}
