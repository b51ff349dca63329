namespace RALNONO.Server.API.Interface.Entities
{
	/// <summary>
	/// Codes go to clients as their numbers, so an existing value must never be renumbered or
	/// reused. 74 is never assigned, and 19 and 27 have near-identical names but are separate
	/// codes.
	/// </summary>
	public enum ErrorMessageCodes
	{
		/// <summary>
		/// Numbering starts at 1, so the default value 0 is not a defined code.
		/// </summary>
		Error_Connect_To_RALNONO_Server	= 1,
		Error_InsertCardholder		= 2,
		Error_Delete_Resource		= 3,
		NotFound					= 4,
		Error_Patch_Cardholder		= 5,
		Error_Exception             = 6,
		Failed_Create_Resource		= 7,
		Error_Patch_Card			= 8,
		Card_Type_Not_Allowed		= 9,
		CardCode_Already_Exists		= 10,
		Body_Key_Cannot_Differ_From_Uri_Key = 11,
		Error_Connect_To_Workstation		= 12,
		Body_Contains_NotEditable_Properties = 13,
		Error_Alarm_Zone_Operation			 = 14,
		Error_Define_Both_UID_And_ApiKey = 15,
		UID_Not_Found = 16,
		Missing_UID = 17,
		Error_Input_Alarm_Operation = 18,
		API_Key_Not_Found = 19,
		Controller_Not_Connected		= 20,
		Controller_Not_Activated		= 21,
		Controller_In_Pending_Mode		= 22,
		Input_Not_Under_Alarm			= 23,
		Input_Already_Acknowledged		= 24,
		Input_Already_Confirmed			= 25,
		Input_Not_Acknowledged			= 26,
		Api_Key_Not_Found				= 27,
		Error_Define_Both_UID_And_ApiKey_For_MAG = 28,
		Error_ToDateValid_Must_Be_Later_Then_FromDateValid = 29,
		Error_Key_Not_Allowed = 30,
		Error_Cardholder_Key_Not_Allowed = 31,
		Error_UID_Should_Not_Define = 32,
		Missing_Required_Property = 33,
		Error_Connect_Card_Due_To_Cardholder_Status = 34,
		Error_Define_Illegal_Property_Value = 35,
		Error_UID_Not_Allowed = 36,
		Error_UID_Not_Exist = 37,
		Error_API_Key_Not_Exist = 38,
		Error_PIN_Code_Must_Be_4_Digits = 39,
		Error_PIN_Code_Must_Be_Different_Then_0 = 40,
		Error_CustomizedFieldType_Not_Match_OtherFieldsType = 41,
		Error_CustomizedFields_PerType_Exceeds_Limit = 42,
		Error_CanNotChangeCustomizedFieldTypeInUpdate = 43,
		Error_CustomizedField_DefaultValue_isNotValid = 44,
		Error_CustomizedField_NotExists = 45,
		Error_CanNotParse_CustomizedField_To_Bool = 46,
		Error_CanNotParse_CustomizedField_To_DateTime = 47,
		Error_CanNotParse_CustomizedField_To_Int = 48,
		All_Inputs_Already_Confirmed = 49,
		Error_CustomizedField_TypeIncorrect = 50,
		Error_SharedStatus_Should_Be_One_Of_The_Following_Global_Local_Shared = 51,
		Error_Define_Both_UID_And_ApiKey_For_Reader = 52,
		Error_Missing_Reader = 53,
		Error_Missing_Cardholder = 54,
		Error_Not_Allow_Change_Parameter_In_Update = 55,
		Error_Define_Both_UID_And_ApiKey_For_WeeklyProgram = 56,
		Error_Define_Both_UID_And_ApiKey_For_SecurityGroup = 57,
		Error_Missing_SecurityGroup = 58,
		Error_In_Save = 59,
		Error_Incompatible_OwnerSite_Of_Cardholder_And_SecurityGroup = 60,
		Error__FromDateValid_Must_Be_Later_Than_Now = 61,
		Error_Conflict_Between_OwnerSiteUID_And_OwnerSiteApiKey = 62,
		Error_Define_Both_UID_And_ApiKey_For_AccessGroups = 63,
		Error_API_Key_Not_Exist_As_A_Door_Or_No_SemiColon_Between_The_Keys = 64,
		Error_API_Key_Not_Exist_As_A_Lift_Or_No_SemiColon_Between_The_Keys = 65,
		Error_Incompatible_OwnerSite_Of_Cardholder_And_AccessGroups = 66,
		Error_AccessGroupUID_Not_Exist_As_A_Door_Or_No_SemiColon_Between_The_UIDs = 67,
		Error_UID_Exists_Twice		= 68,
		Error_ApiKey_Exists_Twice	= 69,
		Cannot_Use_Never_AccessGroup = 70,
		Error_Cannot_Define_More_Than_ONE_Lift_UID = 71,
		Lift_AccessGroup_UID_Not_Found = 72,
		Error_Cannot_Define_More_Than_ONE_Lift_ApiKey = 73,
		/// <summary>
		/// 74 is skipped here; a new member set to 74 would not clash with anything, but
		/// renumbering this one would change what clients receive.
		/// </summary>
		Lift_AccessGroup_ApiKey_Not_Found = 75,
		Cannot_Set_ValidationDates_While_Setting_State_To_Invalidate_Or_Archived = 76,
		/// <summary>
		/// The blank line after this member is only layout; numbering carries on at 78.
		/// </summary>
		CardCode_Includes_Invalid_Characters_Or_Spaces	= 77,

		Error_Updating_Input	= 78,
		No_Keys_Found			= 79,
		/// <summary>
		/// The trailing comma is allowed, so a new code can be added after this line without
		/// touching it.
		/// </summary>
		Error_ActivatingAllDoorRelays = 80,
	}
}
