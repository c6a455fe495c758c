-- Hospital database tables the chat module reads (PostgreSQL).
DROP TABLE IF EXISTS users, employees, user_groups;
CREATE TABLE user_groups (id integer PRIMARY KEY, group_name text NOT NULL);
CREATE TABLE employees (id integer PRIMARY KEY, full_name text NOT NULL, picture bytea);
CREATE TABLE users (user_name text PRIMARY KEY,
  employee_id integer NOT NULL REFERENCES employees,
  group_id integer NOT NULL REFERENCES user_groups);
