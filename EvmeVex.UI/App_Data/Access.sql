CREATE TABLE [User] (
    Id COUNTER PRIMARY KEY,
    UserName TEXT(50),
    UserPass TEXT(50),
    [Level] INTEGER DEFAULT 0
);
INSERT INTO [User] (UserName, UserPass, [Level]) VALUES ('admin', 'admin', 2);
