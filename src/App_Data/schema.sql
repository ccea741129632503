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

CREATE TABLE UserRights (UserGroup_Id INTEGER, MenuId INTEGER, addPrv INTEGER);
INSERT INTO UserRights VALUES (1, 339, 1), (2, 339, 1), (3, 339, 0);

CREATE TABLE Company (CompanyId INTEGER PRIMARY KEY, WFHEntry INTEGER, WFHClubbedDayLimit INTEGER);
INSERT INTO Company VALUES (1, 1, 1);
CREATE TABLE YearSettings (YearSettingsId INTEGER PRIMARY KEY, FromDate TEXT, ToDate TEXT);
INSERT INTO YearSettings VALUES (1, '2026-01-01', '2026-12-31'), (2, '2027-01-01', '2027-12-31');
CREATE TABLE Holidays (CompanyId INTEGER, HolidayDate TEXT);
INSERT INTO Holidays VALUES (1, '2026-12-25');
CREATE TABLE LeaveApplications (EmpAutoID INTEGER, FromDate TEXT, ToDate TEXT);
INSERT INTO LeaveApplications VALUES (1, '2026-12-09', '2026-12-09');

CREATE TABLE WFHRequests (WFH_ID INTEGER PRIMARY KEY, EmpAutoID INTEGER, Reason TEXT, Remarks TEXT, Status TEXT, CompanyId INTEGER);
CREATE TABLE WFHDates (WFH_ID INTEGER, WFHDate TEXT, Session TEXT, Classification TEXT, YearSettingsId INTEGER);
-- E001 has used the one clubbed day that 2026 allows.
INSERT INTO WFHRequests VALUES (1, 1, 'Personal', '', 'Approved', 1);
INSERT INTO WFHDates VALUES (1, '2026-11-30', 'Full Day', 'Clubbed', 1);

CREATE TABLE EmailScripts (ScriptName TEXT, ScriptText TEXT);
INSERT INTO EmailScripts VALUES ('WFH Application Form', '<html dir="<<ltr_rtl>>"><body><h3><<lblWFHForm>></h3>
<p><<lblEmployeeID>>: <<EmployeeID>><br><<lblEmployeeName>>: <<EmployeeName>><br><<lblApplicationDate>>: <<ApplicationDate>><br>
<<lblWFHDate>>: <<WFHDate>><br><<lblReason>>: <<Reason>><br><<lblRemarks>>: <<Remarks>><br><<lblStatus>>: <<Status>></p>
<font face="Arial" size="2"><a href="<<LinkData>>">Click here for approval </a></font></body></html>');

CREATE TABLE Shifts (ShiftId INTEGER PRIMARY KEY, ShiftName TEXT);
INSERT INTO Shifts VALUES (1, 'General'), (2, 'Morning'), (3, 'Night');
CREATE TABLE ShiftRoaster (Employee_Code TEXT, Pattern1 INTEGER, Pattern2 INTEGER, Pattern3 INTEGER, Pattern4 INTEGER);
INSERT INTO ShiftRoaster VALUES ('E001', 1, 1, 2, 2), ('E002', 2, 1, 1, 3), ('M001', 1, 2, 2, 1);
