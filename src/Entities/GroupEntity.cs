/*
 * Permission group that a user belongs to, with a numeric id and a name.
 */
namespace Entities
{
    public class GroupEntity
    {
        public int Id { get; set; }
        public string GroupName { get; set; }
    }
}
