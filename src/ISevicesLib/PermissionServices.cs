/*
 * Looks up accounts in a PostgreSQL database through Npgsql, using the connection string from the
 * DB_INFO config entry. One parameterized query joins each user to its employee and group rows.
 * Each result row becomes a UserEntity with a nested EmployeeEntity and GroupEntity, and an
 * unknown name yields an empty list.
 */
using System.Collections.Generic;
using ConfigSupport;
using Entities;
using Entities.SystemInfoEntities;
using Npgsql;

namespace ISevicesLib
{
    public class PermissionServices : IPermissionServices
    {
        /// <summary>
        /// Because these are inner joins, a user with no matching employee or group row is not
        /// returned.
        /// </summary>
        private const string SelectUser =
            "SELECT u.user_name, e.full_name, e.picture, g.id, g.group_name FROM users u " +
            "JOIN employees e ON e.id = u.employee_id JOIN user_groups g ON g.id = u.group_id WHERE u.user_name = @user_name";

        public List<UserEntity> SelectUserByUserName(string userName)
        {
            List<UserEntity> users = new List<UserEntity>();
            DBInfoEntity dbInfo = (DBInfoEntity)ConfigManager.getConfiguration().getConfig("DB_INFO");

            using (NpgsqlConnection connection = new NpgsqlConnection(dbInfo.ConnectionString))
            using (NpgsqlCommand command = new NpgsqlCommand(SelectUser, connection))
            {
                // The name is bound as a parameter, not spliced into the SQL text.
                command.Parameters.AddWithValue("user_name", userName);
                connection.Open();
                // The reader is disposed before the connection, because the using blocks end from
                // the inside out.
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        UserEntity user = new UserEntity();
                        user.UserName = reader.GetString(0);
                        user.Employee = new EmployeeEntity();
                        user.Employee.FullName = reader.GetString(1);
                        // A NULL picture becomes a null byte array instead of failing the cast.
                        user.Employee.Picture = reader.IsDBNull(2) ? null : (byte[])reader[2];
                        user.Group = new GroupEntity();
                        user.Group.Id = reader.GetInt32(3);
                        user.Group.GroupName = reader.GetString(4);
                        users.Add(user);
                    }
                }
            }
            return users;
        }
    }
}
