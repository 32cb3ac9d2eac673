-- EldaVio database: applied on the first connection of each process, so every statement
-- must be repeatable (CREATE ... IF NOT EXISTS, INSERT OR IGNORE). Ids are INT PRIMARY KEY
-- so that they come back as Int32.

-- Site sections (the tree of the main window and of the message forms).
CREATE TABLE IF NOT EXISTS A_TREVIEW (
    NODE_PK NVARCHAR(10) PRIMARY KEY,
    PARENT_PK NVARCHAR(10) NOT NULL,
    NODE_NAME NVARCHAR(200) NOT NULL,
    NODE_DESC NVARCHAR(400),
    livello INT NOT NULL
);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('1', '0', 'Amministrazione Trasparente', 'Amministrazione Trasparente', 1);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('2', '1', 'Bandi di gara e contratti', 'Bandi di gara e contratti', 2);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('3', '2', 'PROCEDURE', 'Procedure fino al 31 Dicembre 2023', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('4', '2', 'Procedure a partire dal 1 Gennaio 2024', 'Procedure a partire dal 1 Gennaio 2024', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('5', '3', 'Affidamenti Diretti', 'Affidamenti Diretti', 4);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('6', '3', 'Procedure di Gara', 'Procedure di Gara', 4);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('7', '1', 'Personale', 'Personale', 2);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('8', '7', 'Dirigenti', 'Incarichi dirigenziali', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('9', '1', 'Pagamenti', 'Dati sui pagamenti', 2);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('10', '0', 'Notizie', 'Notizie del sito', 1);

-- Grants of the operators (Program.Operator.HasSomeGrant).
CREATE TABLE IF NOT EXISTS CMDDATOperatorGrant (
    UserName NVARCHAR(100) NOT NULL,
    GrantId INT NOT NULL,
    PRIMARY KEY (UserName, GrantId)
);
INSERT OR IGNORE INTO CMDDATOperatorGrant VALUES ('operatore', 2);

-- Provinces.
CREATE TABLE IF NOT EXISTS T_PROVINCIA (
    Id NVARCHAR(2) PRIMARY KEY,
    Descrizione NVARCHAR(100) NOT NULL,
    Regione NVARCHAR(100) NOT NULL
);
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('BA', 'Bari', 'Puglia');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('BR', 'Brindisi', 'Puglia');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('LE', 'Lecce', 'Puglia');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('MI', 'Milano', 'Lombardia');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('NA', 'Napoli', 'Campania');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('RM', 'Roma', 'Lazio');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('TA', 'Taranto', 'Puglia');

-- Enrolment statuses of course participants; '2' is the cancelled status.
CREATE TABLE IF NOT EXISTS ATI_STATOISCRIZIONE (
    ATI_ID NVARCHAR(10) PRIMARY KEY,
    ATI_DESCRIZIONE NVARCHAR(100) NOT NULL
);
INSERT OR IGNORE INTO ATI_STATOISCRIZIONE VALUES ('1', 'Iscritto');
INSERT OR IGNORE INTO ATI_STATOISCRIZIONE VALUES ('2', 'Annullato');
INSERT OR IGNORE INTO ATI_STATOISCRIZIONE VALUES ('3', 'Confermato');
INSERT OR IGNORE INTO ATI_STATOISCRIZIONE VALUES ('4', 'Presente');

-- Segreterie organizzative (CMDASO)
CREATE TABLE IF NOT EXISTS T_ASO (
    ASO_ID INT PRIMARY KEY,
    ASO_Descrizione NVARCHAR(200) NOT NULL,
    ASO_URL NVARCHAR(400),
    ASO_Indirizzo NVARCHAR(400),
    ASO_Tel NVARCHAR(50),
    ASO_Fax NVARCHAR(50),
    ASO_FAX_VISIBLE INT NOT NULL DEFAULT 0,
    ASO_EMAIL NVARCHAR(200),
    ASO_NomeContatto NVARCHAR(100),
    ASO_CognomeContatto NVARCHAR(100),
    ASO_TelContatto NVARCHAR(50),
    ASO_EmailContatto NVARCHAR(200)
);
