CREATE TABLE UserGroups (UserGroup_Id INTEGER PRIMARY KEY, UserGroupName TEXT, IndividualUsers INTEGER);
INSERT INTO UserGroups VALUES (1, 'Employee', 1), (2, 'Manager', 0), (3, 'Trainee', 1);

CREATE TABLE Employees (EmpAutoID INTEGER PRIMARY KEY, Employee_Code TEXT UNIQUE, Employee_FirstName TEXT, Employee_LastName TEXT,
    EmailId TEXT, levelName TEXT, CompanyId INTEGER, UserGroup_Id INTEGER, ReportingTo INTEGER, SanctionAuthority INTEGER, WFH_Eligible INTEGER);
INSERT INTO Employees VALUES
    (1, 'E001', 'Asha', 'Rao', 'asha@example.com', 'L1', 1, 1, 4, 5, 1),
    (2, 'E002', 'Ben', 'Ng', 'ben@example.com', 'L1', 1, 1, 4, 5, 0),
    (3, 'E003', 'Cara', 'Diaz', 'cara@example.com', 'L1', 1, 3, 4, 5, 1),
    (4, 'M001', 'Mira', 'Shah', 'mira@example.com', 'L2', 1, 2, 5, 5, 1),
    (5, 'S001', 'Sam', 'Iyer', 'sam@example.com', 'L3', 1, 2, 5, 5, 1),
    (6, 'H001', 'Hari', 'Das', 'hari@example.com', 'L2', 1, 2, 5, 5, 1);
