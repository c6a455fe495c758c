/*
 * Contract for looking up full user records by user name.
 */
using System.Collections.Generic;
using Entities;

namespace ISevicesLib
{
    public interface IPermissionServices
    {
        List<UserEntity> SelectUserByUserName(string userName);
    }
}
