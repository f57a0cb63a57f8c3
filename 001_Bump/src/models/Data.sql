-- The empty database shipped beside Bump.exe, in the format of the SQL Server Compact stand-in.
CREATE TABLE Groups (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name NVARCHAR(100) NOT NULL
);
CREATE TABLE Profiles (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name NVARCHAR(100) NOT NULL,
    Nic NVARCHAR(255),
    DHCP BIT NOT NULL,
    IP NVARCHAR(15),
    Subnet NVARCHAR(15),
    Gateway NVARCHAR(15),
    AutoDns BIT NOT NULL,
    Dns1 NVARCHAR(15),
    Dns2 NVARCHAR(15),
    GroupID INTEGER NOT NULL REFERENCES Groups (ID)
);
