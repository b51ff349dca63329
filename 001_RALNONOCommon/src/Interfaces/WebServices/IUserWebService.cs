/*
 * Declares the WCF contract for users. It offers batch insert, update and delete with a separate
 * pre-delete check, password and directory authentication, password change, and operations that
 * adjust the root site or the option language.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IUserWebService
    {
        [OperationContract]
        ServiceResponse InsertUsers(IEnumerable<User> users);

        [OperationContract]
        ServiceResponse UpdateUsers(IEnumerable<User> users);

        [OperationContract]
        ServiceResponse DeleteUsers(IEnumerable<User> users);

        /// <summary>
        /// Both authentication operations take the caller's Version and return a Tuple of Version
        /// and User, read by position. This one takes a password hash, and CheckADAuthentication
        /// takes an sID.
        /// </summary>
        [OperationContract]
        Tuple<Version, User> CheckAuthentication(string userName, string hashPassword, Version version);

        [OperationContract]
        Tuple<Version, User> CheckADAuthentication(string userName, string sID, Version version);

        /// <summary>
        /// Takes the same users as DeleteUsers and returns a ServiceResponse, so it can be called
        /// before a delete.
        /// </summary>
        [OperationContract]
        ServiceResponse CheckUsersForDelete(IEnumerable<User> users);

        [OperationContract]
        void UpdateOptionLanguageFromAdminUser();

        [OperationContract]
        User GetUserWithProfile(Guid uid);

        [OperationContract]
        void ReplaceRootSiteForNotSuperUsers(Guid siteUID);

        [OperationContract]
        Guid CreateSubSiteForRootAssets();

        [OperationContract]
        void ManageSystemChangedToMS(bool createNewSite);

        /// <summary>
        /// resetNeedReplace defaults to false at the call site, and the current password is sent
        /// along with the new one.
        /// </summary>
        [OperationContract]
        ServiceResponse ChangeUserPassword(Guid userUID, string currentPassword, string newPassword, bool resetNeedReplace = false);

        [OperationContract]
        string GetAdminUserName();
    }
}
