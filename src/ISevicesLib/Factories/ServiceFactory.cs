/*
 * Concrete factory that returns a new database-backed PermissionServices on each call.
 */
namespace ISevicesLib.Factories
{
    public class ServiceFactory : AbstractServiceFactory
    {
        public override IPermissionServices CreatePermissionServices()
        {
            return new PermissionServices();
        }
    }
}
