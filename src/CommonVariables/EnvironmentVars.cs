/*
 * Keeps the session state for the whole process: one shared instance, created on first request,
 * holds the logged-in user, and a static field holds the main window. setUser replaces the user
 * and then raises OnUserChanged with the old and new values so that listeners can react.
 */
using System.Windows.Forms;
using Entities;

namespace CommonVariables
{
    public class EnvironmentVars
    {
        private static EnvironmentVars environmentVars = null;
        private static Form handleMainframe = null;
        private UserEntity user = null;

        public event UserChangedHandler OnUserChanged;

        public static EnvironmentVars getEnvironmentVars()
        {
            if (environmentVars == null)
                environmentVars = new EnvironmentVars();
            return environmentVars;
        }

        public static Form getHandleMainframe()
        {
            return handleMainframe;
        }

        public static void setHandleMainframe(Form mainframe)
        {
            handleMainframe = mainframe;
        }

        public UserEntity getUser()
        {
            return user;
        }

        public void setUser(UserEntity newUser)
        {
            UserEntity lastUser = user;
            user = newUser;
            // Listeners get the previous user, which is null at the first login. The event fires
            // even when the same user is set again.
            if (OnUserChanged != null)
                OnUserChanged(lastUser, newUser);
        }
    }
}
