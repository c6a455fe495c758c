-- Sample users of the stand-in database (psql -v picture=<base64 PNG>).
INSERT INTO user_groups VALUES (1, 'Khoa Nội'), (2, 'Khoa Ngoại');
INSERT INTO employees VALUES
  (1, 'Lê Thị Lan', decode(:'picture', 'base64')),
  (2, 'Nguyễn Văn Hùng', NULL),
  (3, 'Trần Văn Minh', NULL),
  (4, 'Phạm Thị Mai', NULL);
INSERT INTO users VALUES ('lan', 1, 1), ('hung', 2, 1), ('minh', 3, 2), ('mai', 4, 2);
