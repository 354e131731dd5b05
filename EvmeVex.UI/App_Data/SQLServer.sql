CREATE TABLE [User] (
    Id int IDENTITY(1,1) PRIMARY KEY,
    UserName nvarchar(50),
    UserPass nvarchar(50),
    [Level] int DEFAULT 0
);
INSERT INTO [User] (UserName, UserPass, [Level]) VALUES ('admin', 'admin', 2);
