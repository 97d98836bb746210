CREATE TABLE College (C_id, C_name);
CREATE TABLE Major (M_id, M_name, C_id);
CREATE TABLE Course (Course_id PRIMARY KEY, Course_name, Credit REAL, Time, Category, C_id, C_name, Image, Remark, M_id, M_name);
INSERT INTO College VALUES ('1', '理学院'), ('2', '文学院');
INSERT INTO Major VALUES ('11', '数学', '1'), ('21', '英语', '2');
