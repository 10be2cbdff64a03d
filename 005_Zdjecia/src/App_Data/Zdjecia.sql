-- Baza Zdjecia.sdf (SQLite): użytkownicy SqliteMembershipProvider, kategorie i zdjęcia (ZdjeciaDataContext).
CREATE TABLE Users (
    pId CHAR(36) NOT NULL PRIMARY KEY,
    Username VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    Email VARCHAR(255),
    Comment VARCHAR(255),
    Password VARCHAR(255) NOT NULL,
    PasswordQuestion VARCHAR(255),
    PasswordAnswer VARCHAR(255),
    IsApproved BIT,
    LastActivityDate DATETIME,
    LastLoginDate DATETIME,
    LastPasswordChangedDate DATETIME,
    CreationDate DATETIME,
    IsLockedOut BIT,
    LastLockedOutDate DATETIME,
    FailedPasswordAttemptCount INT,
    FailedPasswordAttemptWindowStart DATETIME,
    FailedPasswordAnswerAttemptCount INT,
    FailedPasswordAnswerAttemptWindowStart DATETIME,
    UNIQUE (Username, ApplicationName)
);

CREATE TABLE Kategorie (
    NazwaKategorii NVARCHAR(255) NOT NULL,
    NazwaPodkatalogu NVARCHAR(255) NOT NULL PRIMARY KEY
);

CREATE TABLE Zdjecia (
    ID INT NOT NULL PRIMARY KEY,
    ŚcieżkaPliku NVARCHAR NOT NULL,
    ŚcieżkaPlikuMiniatury NVARCHAR NOT NULL,
    NazwaUżytkownika NVARCHAR(255) NOT NULL,
    Kategoria NVARCHAR(255) NOT NULL,
    DataUmieszczeniaWZbiorze DATETIME NOT NULL,
    Publiczne BIT NOT NULL,
    Opis NVARCHAR,
    Szerokość INT NOT NULL,
    Wysokość INT NOT NULL
);

INSERT INTO Kategorie (NazwaKategorii, NazwaPodkatalogu) VALUES
    ('Krajobrazy', 'Krajobrazy'),
    ('Ludzie', 'Ludzie'),
    ('Zwierzęta', 'Zwierzeta');
