-- The tables the program reads and writes, with the rows it needs to start.
-- Loading it again starts the database afresh.
DROP TABLE IF EXISTS parties, parties_type, party_default_remark, party_msg_template, employee;

CREATE TABLE employee (
    employee_id VARCHAR(20) NOT NULL PRIMARY KEY,
    employee_last_name VARCHAR(50) NOT NULL,
    password VARCHAR(50) NOT NULL,
    user_level INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE parties_type (
    party_type_id INT NOT NULL PRIMARY KEY,
    party_type_name VARCHAR(50) NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- status: 0 pending, 2 cancelled, -1 deleted.
CREATE TABLE parties (
    party_id INT NOT NULL PRIMARY KEY,
    party_name VARCHAR(100),
    party_type INT NOT NULL DEFAULT 0,
    insert_time DATETIME,
    party_time DATETIME,
    table_str VARCHAR(100),
    table_num INT,
    pre_amount DECIMAL(12,2),
    customer_name VARCHAR(50),
    customer_tel VARCHAR(50),
    remark TEXT,
    sale_employee VARCHAR(20),
    insert_employee VARCHAR(20),
    status INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE party_default_remark (
    remark_id INT NOT NULL PRIMARY KEY,
    remark_title VARCHAR(100) NOT NULL,
    remark_content TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE party_msg_template (
    msg_content TEXT
) DEFAULT CHARSET=utf8mb4;

INSERT INTO employee VALUES ('admin', 'Admin', 'admin', 0), ('clerk', 'Clerk', 'clerk', 2);
INSERT INTO parties_type VALUES (0, 'Table booking'), (1, 'Banquet booking');
INSERT INTO party_msg_template VALUES ('Thank you for your booking.');
