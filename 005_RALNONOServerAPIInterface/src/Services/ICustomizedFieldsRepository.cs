/*
 * Asynchronous update and delete requests for customized fields; both receive a whole
 * API_CustomizedField rather than a key and complete with a ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using RALNONO.Server.API.Interface.Entities;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface ICustomizedFieldsRepository
    {
        Task<ResponseObject> UpdateCustomizedFieldsAsync(API_CustomizedField customizedFieldDto);

        Task<ResponseObject> DeleteCustomizedFieldAsync(API_CustomizedField customizedFieldDto);
    }
}
