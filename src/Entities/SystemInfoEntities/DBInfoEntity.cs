/*
 * Database settings parsed from the DB_INFO config entry: the server and the full connection
 * string.
 */
namespace Entities.SystemInfoEntities
{
    public class DBInfoEntity
    {
        public string Server { get; set; }
        public string ConnectionString { get; set; }
    }
}
