/*
 * Boolean customized field; adds nothing to API_CustomizedField.
 */
namespace RALNONO.Server.API.Interface.Dto.CustomizedFields
{
    public class API_StringCustomizedField : API_CustomizedField
    {

    }
}
