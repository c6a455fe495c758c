/*
 * Signature for listeners told when the session's current user is replaced.
 */
using Entities;

namespace CommonVariables
{
    public delegate void UserChangedHandler(UserEntity lastUser, UserEntity newUser);
}
