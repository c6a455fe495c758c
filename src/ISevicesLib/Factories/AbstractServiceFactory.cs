/*
 * Creates one shared factory on first request, always a ServiceFactory, from which callers get the
 * permission service.
 */
namespace ISevicesLib.Factories
{
    public abstract class AbstractServiceFactory
    {
        private static AbstractServiceFactory serviceFactory = null;

        public static AbstractServiceFactory getServiceFactory()
        {
            if (serviceFactory == null)
                serviceFactory = new ServiceFactory();
            return serviceFactory;
        }

        public abstract IPermissionServices CreatePermissionServices();
    }
}
