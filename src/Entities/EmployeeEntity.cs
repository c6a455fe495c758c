/*
 * Employee data shown for a user: a display name and optional photo bytes.
 */
namespace Entities
{
    public class EmployeeEntity
    {
        public string FullName { get; set; }
        public byte[] Picture { get; set; }
    }
}
