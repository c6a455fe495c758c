/*
 * Checks the permission services against test data: a known account comes with its employee and
 * group, and an unknown name gives an empty list.
 */
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using Xunit;

namespace GalviVik.Tests
{
    public class PermissionServicesTests
    {
        IPermissionServices services = AbstractServiceFactory.getServiceFactory().CreatePermissionServices();

        [Fact]
        public void KnownUserComesWithEmployeeAndGroup()
        {
            UserEntity user = Assert.Single(services.SelectUserByUserName("lan"));
            Assert.Equal("Lê Thị Lan", user.Employee.FullName);
            Assert.NotEmpty(user.Employee.Picture);
            Assert.Equal("Khoa Nội", user.Group.GroupName);
            // Index 0 assumes this account exists; its employee is expected to have no picture.
            Assert.Null(services.SelectUserByUserName("hung")[0].Employee.Picture);
        }

        [Fact]
        public void UnknownUserGivesNoUser()
        {
            Assert.Empty(services.SelectUserByUserName("nobody"));
        }
    }
}
