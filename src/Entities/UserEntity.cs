/*
 * A logged-in account, combining its user name, employee details and group.
 */
namespace Entities
{
    public class UserEntity
    {
        public string UserName { get; set; }
        public EmployeeEntity Employee { get; set; }
        public GroupEntity Group { get; set; }
    }
}
