-- The CRM database (PostgreSQL) with a few sample rows.
CREATE TABLE users (
    id serial PRIMARY KEY,
    name varchar(100) NOT NULL UNIQUE,
    password varchar(100) NOT NULL
);

CREATE TABLE brands (
    id serial PRIMARY KEY,
    name varchar(100) NOT NULL
);

CREATE TABLE groups (
    id serial PRIMARY KEY,
    name varchar(100) NOT NULL
);

CREATE TABLE tickets (
    id serial PRIMARY KEY,
    subject varchar(200) NOT NULL,
    brand_id int NOT NULL REFERENCES brands (id),
    group_id int NOT NULL REFERENCES groups (id),
    user_id int NOT NULL REFERENCES users (id),
    last_status varchar(10) NOT NULL CHECK (last_status IN ('Open', 'Pending', 'Closed')),
    created_date timestamp NOT NULL
);

-- pwtest has no tickets: the change-password test signs in as it.
INSERT INTO users (name, password) VALUES
    ('admin', 'admin123'), ('ravi', 'ravi123'), ('meena', 'meena123'), ('pwtest', 'pwtest123');

INSERT INTO brands (name) VALUES ('Acme'), ('Globex'), ('Initech');

INSERT INTO groups (name) VALUES ('Billing'), ('Technical');

INSERT INTO tickets (subject, brand_id, group_id, user_id, last_status, created_date) VALUES
    ('Cannot log in', 1, 2, 2, 'Open', '2026-12-01 09:15'),
    ('Refund request', 1, 1, 3, 'Pending', '2026-12-01 14:00'),
    ('Invoice missing', 1, 1, 2, 'Closed', '2026-12-02 10:30'),
    ('App crashes on start', 2, 2, 2, 'Open', '2026-12-03 11:00'),
    ('Wrong charge', 2, 1, 1, 'Open', '2026-12-03 16:45'),
    ('Slow dashboard', 2, 2, 3, 'Pending', '2026-12-04 08:20'),
    ('Password reset mail', 3, 2, 1, 'Closed', '2026-12-05 12:00'),
    ('Plan upgrade', 3, 1, 3, 'Open', '2026-12-05 23:30'),
    ('Export fails', 1, 2, 1, 'Pending', '2026-12-06 09:00'),
    ('Duplicate invoice', 3, 1, 2, 'Closed', '2026-12-07 15:10'),
    ('API timeout', 2, 2, 3, 'Closed', '2026-12-08 10:00'),
    ('Card declined', 1, 1, 1, 'Open', '2026-12-09 17:25');
