-- Reception database (MariaDB). Column order matters: the pickers read columns by index.
CREATE TABLE Doctor (
  id int AUTO_INCREMENT PRIMARY KEY,
  sh_doctor varchar(50) NOT NULL CHECK (sh_doctor <> ''),
  name varchar(50) NOT NULL CHECK (name <> ''),
  lname varchar(50), tel varchar(20), mobile varchar(20), address varchar(200),
  takhasos varchar(100), email varchar(100), tozihat varchar(500)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE Sampler LIKE Doctor;

CREATE TABLE Patient (
  id int AUTO_INCREMENT PRIMARY KEY,
  sh_bimar varchar(50) NOT NULL CHECK (sh_bimar <> ''),
  name varchar(50) NOT NULL CHECK (name <> ''),
  lname varchar(50), father varchar(50), code_meli varchar(20), sen varchar(10),
  jensiat varchar(10), tel varchar(20), address varchar(200), bime varchar(100), bimari varchar(200)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE Price (
  id int AUTO_INCREMENT PRIMARY KEY,
  sh_price varchar(50) NOT NULL CHECK (sh_price <> ''),
  name varchar(200) NOT NULL CHECK (name <> ''),
  price int NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE Recepter (
  id int AUTO_INCREMENT PRIMARY KEY,
  sh_recepter varchar(50) NOT NULL CHECK (sh_recepter <> ''),
  name varchar(50) NOT NULL CHECK (name <> ''),
  lname varchar(50), tel varchar(20), username varchar(50), password varchar(50)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE Reception (
  id int AUTO_INCREMENT PRIMARY KEY,
  sh_bimar varchar(50) NOT NULL, name varchar(100) NOT NULL, bime varchar(100), bimari varchar(200),
  sh_sampler varchar(50), sampler varchar(100), tests varchar(1000) NOT NULL,
  price int NOT NULL, date date NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- The first receptionist account, so that a new install can log in.
INSERT INTO Recepter (sh_recepter, name, lname, username, password) VALUES ('1', N'مدیر', N'سیستم', 'admin', 'admin');
